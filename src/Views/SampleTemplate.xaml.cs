/*
 * Loads its XAML layout; the one close handler asks MainWindow.Instance to close it through
 * CloseSampleTemplate.
 */
using System.Windows;
using System.Windows.Controls;

namespace 配音神器.Views
{
    /// <summary>
    /// SampleTemplate.xaml 的交互逻辑
    /// </summary>
    public partial class SampleTemplate : UserControl
    {
        public SampleTemplate()
        {
            InitializeComponent();
        }

        private void ClickClose(object sender, RoutedEventArgs e)
        {
            MainWindow.Instance.CloseSampleTemplate();
        }
    }
}
