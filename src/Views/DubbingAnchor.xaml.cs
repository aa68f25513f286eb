/*
 * Loads its XAML layout; the one close handler asks MainWindow.Instance to close it through
 * CloseDubbingAnchor.
 */
using System.Windows;
using System.Windows.Controls;

namespace 配音神器.Views
{
    /// <summary>
    /// DubbingAnchor.xaml 的交互逻辑
    /// </summary>
    public partial class DubbingAnchor : UserControl
    {
        public DubbingAnchor()
        {
            InitializeComponent();
        }

        private void ClickClose(object sender, RoutedEventArgs e)
        {
            MainWindow.Instance.CloseDubbingAnchor();
        }
    }
}
