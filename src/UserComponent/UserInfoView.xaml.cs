/*
 * Shows account details read from the settings store, not from fields. Each radio handler checks
 * its tab, shows only its panel and redraws the text. FlushUserInfo first fetches account data,
 * copies the listed keys into settings on status "0", then redraws the same way. Values written to
 * those keys elsewhere therefore appear on the next redraw.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Windows;
using System.Windows.Controls;
using 配音神器.Common;
using 配音神器.Utils;

namespace 配音神器.UserComponent
{
    /// <summary>
    /// UserInfoView.xaml 的交互逻辑：账号信息，1 个人信息、2 会员信息、4 字数信息
    /// </summary>
    public partial class UserInfoView : UserControl
    {
        public UserInfoView()
        {
            InitializeComponent();
        }

        public void RadioButton1_Checked(object sender, RoutedEventArgs e)
        {
            ShowTab(tab1, panel1);
        }

        public void RadioButton2_Checked(object sender, RoutedEventArgs e)
        {
            ShowTab(tab2, panel2);
        }

        public void RadioButton4_Checked(object sender, RoutedEventArgs e)
        {
            ShowTab(tab4, panel4);
        }

        /// <summary>
        /// 向服务重新读取账号信息（与登录时相同）并显示
        /// </summary>
        public async void FlushUserInfo()
        {
            JObject result = await Login.GetUserInfo();
            // Each listed key must be in the reply, or ToString throws partway and the keys
            // already copied stay saved. Each UpdateSettingString saves the config file, so a full
            // pass writes it ten times. On any other status the old values are shown again.
            if ("0" == result["status"].ToString())
            {
                foreach (String key in new[] { "userid", "vipendtime", "vipStatus", "svipendtime", "isinsvip", "upsvipmonths", "viptextnum", "freetextnum", "viptextsize", "freetextsize" })
                {
                    UserInfo.UpdateSettingString(key, result[key].ToString());
                }
            }
            ShowUserInfo();
        }

        private void ShowTab(RadioButton tab, StackPanel panel)
        {
            // Checked is raised only when IsChecked turns true, so setting it here from a Checked
            // handler does not loop.
            tab.IsChecked = true;
            panel1.Visibility = panel2.Visibility = panel4.Visibility = Visibility.Collapsed;
            panel.Visibility = Visibility.Visible;
            ShowUserInfo();
        }

        private void ShowUserInfo()
        {
            // When userName is "", the nickname line shows the telephone instead.
            userName.Text = "昵称：" + (UserInfo.GetSettingString("userName").Length > 0 ? UserInfo.GetSettingString("userName") : UserInfo.GetSettingString("telephone"));
            telephone.Text = "手机号：" + UserInfo.GetSettingString("telephone");
            userId.Text = "用户ID：" + UserInfo.GetSettingString("userid");
            // Only the exact string "1" counts as active; any other value, "" included, shows 未开通.
            vip.Text = "会员：" + ("1" == UserInfo.GetSettingString("vipStatus") ? "到期时间 " + UserInfo.GetSettingString("vipendtime") : "未开通");
            svip.Text = "超级会员：" + ("1" == UserInfo.GetSettingString("isinsvip") ? "到期时间 " + UserInfo.GetSettingString("svipendtime") : "未开通");
            viptextnum.Text = "会员字数：" + UserInfo.GetSettingString("viptextnum");
            freetextnum.Text = "免费字数：" + UserInfo.GetSettingString("freetextnum");
            viptextsize.Text = "会员单次字数：" + UserInfo.GetSettingString("viptextsize");
            freetextsize.Text = "免费单次字数：" + UserInfo.GetSettingString("freetextsize");
        }

        private void ClickClose(object sender, RoutedEventArgs e)
        {
            MainWindow.Instance.CloseUserInfo();
        }
    }
}
