/*
 * Loads its XAML layout; the one close handler asks MainWindow.Instance to close it through
 * CloseRightsPopup.
 */
using System.Windows;
using System.Windows.Controls;

namespace 配音神器.UserComponent
{
    /// <summary>
    /// RightsPopup.xaml 的交互逻辑
    /// </summary>
    public partial class RightsPopup : UserControl
    {
        public RightsPopup()
        {
            InitializeComponent();
        }

        private void ClickClose(object sender, RoutedEventArgs e)
        {
            MainWindow.Instance.CloseRightsPopup();
        }
    }
}
