/*
 * Runs a side toolbar of popups. Each popup has a pair of mouse handlers, one that opens it and
 * one that closes it by setting IsOpen, and the rights entry hands off to the main window. The
 * main window is looked up once per instance.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace 配音神器.UserComponent
{
    /// <summary>
    /// RightPopup.xaml 的交互逻辑
    /// </summary>
    public partial class RightPopup : UserControl
    {
        /// <summary>
        /// Same lookup as in LoginView: null if no MainWindow is open, and then ShowRightsPopup
        /// would throw.
        /// </summary>
        MainWindow _mainWindow = Application.Current.Windows.Cast<Window>().FirstOrDefault(window => window is MainWindow) as MainWindow;
        public RightPopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting IsOpen to false first forces a close and reopen, so the popup is shown afresh
        /// even if it was already open; the other Show handlers follow the same pattern.
        /// </summary>
        private void ShowWechatPublicAccountPopup(object sender, MouseEventArgs e)
        {
            showWechatPublicAccountPopup.IsOpen = false;
            showWechatPublicAccountPopup.IsOpen = true;
        }

        private void CloseShowWechatPublicAccountPopup(object sender, MouseEventArgs e)
        {
            showWechatPublicAccountPopup.IsOpen = false;
        }

        private void ShowServePhoneNumberPopup(object sender, MouseEventArgs e)
        {
            showServePhoneNumberPopup.IsOpen = false;
            showServePhoneNumberPopup.IsOpen = true;
        }

        private void CloseShowServePhoneNumberPopup(object sender, MouseEventArgs e)
        {
            showServePhoneNumberPopup.IsOpen = false;
        }

        private void ShowServeWechatPopup(object sender, MouseEventArgs e)
        {
            showServeWechatPopup.IsOpen = false;
            showServeWechatPopup.IsOpen = true;
        }

        private void CloseShowServeWechatPopup(object sender, MouseEventArgs e)
        {
            showServeWechatPopup.IsOpen = false;
        }

        private void ShowServeMobileAppPopup(object sender, MouseEventArgs e)
        {
            showServeMobileAppPopup.IsOpen = false;
            showServeMobileAppPopup.IsOpen = true;
        }

        private void CloseShowServeMobileAppPopup(object sender, MouseEventArgs e)
        {
            showServeMobileAppPopup.IsOpen = false;
        }

        private void ShowAppletPopup(object sender, MouseEventArgs e)
        {
            showAppletPopup.IsOpen = false;
            showAppletPopup.IsOpen = true;
        }

        private void CloseShowAppletPopup(object sender, MouseEventArgs e)
        {
            showAppletPopup.IsOpen = false;
        }

        /// <summary>
        /// Delegates to the main window, which owns the rights popup, rather than opening one
        /// inside this control.
        /// </summary>
        private void ShowRightsPopup(object sender, RoutedEventArgs e)
        {
            _mainWindow.ShowRightsPopup();
        }

    }
}
