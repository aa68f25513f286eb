/*
 * Loads its XAML layout; its close handler asks MainWindow.Instance to close it through
 * CloseCopywriting, so closing is left to the main window.
 */
using System.Windows;
using System.Windows.Controls;

namespace 配音神器.UserComponent
{
    /// <summary>
    /// Copywriting.xaml 的交互逻辑
    /// </summary>
    public partial class Copywriting : UserControl
    {
        public Copywriting()
        {
            InitializeComponent();
        }

        private void ClickClose(object sender, RoutedEventArgs e)
        {
            MainWindow.Instance.CloseCopywriting();
        }
    }
}
