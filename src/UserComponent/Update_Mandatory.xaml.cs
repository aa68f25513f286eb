/*
 * Shows the new version from settings and offers only a button that calls
 * MainWindow.Instance.CloseWindow.
 */
using System.Windows;
using System.Windows.Controls;
using 配音神器.Utils;

namespace 配音神器.UserComponent
{
    /// <summary>
    /// Update_Mandatory.xaml 的交互逻辑：强制更新，只能退出程序
    /// </summary>
    public partial class Update_Mandatory : UserControl
    {
        public Update_Mandatory()
        {
            InitializeComponent();
            // Shows the text before the first '|', so a setting of "1.2.0|1" shows "新版本：1.2.0",
            // and an empty setting shows just the prefix.
            Loaded += (sender, e) => version.Text = "新版本：" + UserInfo.GetSettingString("newversioncode").Split('|')[0];
        }

        private void ClickExit(object sender, RoutedEventArgs e)
        {
            MainWindow.Instance.CloseWindow();
        }
    }
}
