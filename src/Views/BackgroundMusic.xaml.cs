/*
 * Loads its XAML layout; the one close handler asks MainWindow.Instance to close it through
 * CloseBackgroundMusic.
 */
using System.Windows;
using System.Windows.Controls;

namespace 配音神器.Views
{
    /// <summary>
    /// BackgroundMusic.xaml 的交互逻辑
    /// </summary>
    public partial class BackgroundMusic : UserControl
    {
        public BackgroundMusic()
        {
            InitializeComponent();
        }

        private void ClickClose(object sender, RoutedEventArgs e)
        {
            MainWindow.Instance.CloseBackgroundMusic();
        }
    }
}
