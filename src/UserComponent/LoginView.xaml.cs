/*
 * Runs the login panel's two sign-in paths: a QR-code login page in an embedded browser, and a
 * phone-number plus SMS-code form. The browser path checks every finished page load for a code
 * query parameter and passes it through Login.GetOpenid, Login.getUserName and Login.ThirdLogin.
 * The phone path posts the number to Api.RequestApi.thirdPartyLogin. Both paths then save the
 * returned sid and user id, fetch account details with Login.GetUserInfo and tell the main window
 * to switch its login state. The main window is also used to close the panel and to show or hide
 * the loading overlay around the requests.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using 配音神器.Common;
using 配音神器.Utils;
using Newtonsoft.Json.Linq;


namespace 配音神器.UserComponent
{
    /// <summary>
    /// LoginView.xaml 的交互逻辑
    /// </summary>
    public partial class LoginView : UserControl
    {
        /// <summary>
        /// Found among the application's open windows when the control is built; if no MainWindow
        /// is open, this is null and every handler below throws on its first _mainWindow call.
        /// </summary>
        MainWindow _mainWindow = Application.Current.Windows.Cast<Window>().FirstOrDefault(window => window is MainWindow) as MainWindow;
        /// <summary>
        /// SMS code returned by the server in clickGetCode and checked against the captcha box in
        /// clickMobileLogin; being static, it is shared by all LoginView instances and holds the
        /// most recent code fetched.
        /// </summary>
        static string code;

        public LoginView()
        {
            InitializeComponent();
            // Login page address with response_type=code, so a confirmed login redirects to a URL
            // carrying a code query parameter that the LoadCompleted handler below reads.
            string url = "https://open.weixin.qq.com/connect/qrconnect?appid=YOUR_WECHAT_APPID&redirect_uri=http%3a%2f%2fwww.dubbing.example&response_type=code&scope=snsapi_login&state=123456#wechat_redirect";
            webBrowser.Navigate(url);
            // Runs after each navigation, so script-error suppression applies to every page the
            // browser reaches, not just the first.
            webBrowser.Navigated += delegate (object s, NavigationEventArgs e)
            {
                Login.SuppressScriptErrors(webBrowser, true);
            };
            // Fires on every page load, including the initial login page; only a load whose URL
            // yields a non-empty code goes on into the sign-in chain.
            webBrowser.LoadCompleted += async (object sender, NavigationEventArgs args) =>
            {
                //截取登录成功后url中的code参数
                string urlCode = webBrowser.Source.ToString();
                // This local hides the static code field and holds the login code from the URL,
                // not the SMS code.
                string code = PyeTools.GetQueryString("code", urlCode);

                if (code != String.Empty)
                {
                    // The panel closes and the overlay appears before any request, so the failure
                    // branches below must close the overlay again before showing their messages.
                    _mainWindow.CloseLogin();
                    _mainWindow.ShowLoadingLogin();
                    try
                    {
                        // Success is judged by the presence of access_token, not by a status
                        // field; without it the else branch shows a generic failure message.
                        JObject getOpenidJson = await Login.GetOpenid(code);


                        if (getOpenidJson["access_token"] != null)
                        {
                            string access_token = getOpenidJson["access_token"].ToString();
                            string openid = getOpenidJson["openid"].ToString();
                            // The three requests run in sequence, each feeding the next: openid
                            // and token give the profile JSON, which ThirdLogin turns into the
                            // app's own session.
                            string getUserNameJson = await Login.getUserName(openid, access_token);
                            JObject thirdLogin = await Login.ThirdLogin(getUserNameJson);
                            // A non-zero status is a server refusal; its descinfo text is shown
                            // unchanged.
                            if (thirdLogin["status"].ToString() != "0")
                            {
                                _mainWindow.CloseLoadingLogin();
                                MessageBox.Show(thirdLogin["descinfo"].ToString());
                                return;
                            }
                            // APP.UserId and the saved sid and userId are set before GetUserInfo
                            // runs, so the session stays stored even if the details request fails.
                            APP.UserId = thirdLogin["userid"].ToString();
                            string status = thirdLogin["status"].ToString();
                            UserInfo.UpdateSettingString("sid", thirdLogin["sid"].ToString());
                            UserInfo.UpdateSettingString("userId", thirdLogin["userid"].ToString());
                            if ("0" != status)
                            {
                                return;
                            }


                            JObject getUserInfoJson = await Login.GetUserInfo();
                            // Ten account fields are copied one by one; a missing key makes the
                            // indexer return null, so ToString throws, and the catch below reports
                            // that as a general login failure.
                            if (getUserInfoJson["status"].ToString().Equals("0"))
                            {

                                UserInfo.UpdateSettingString("userid", getUserInfoJson["userid"].ToString());
                                UserInfo.UpdateSettingString("vipendtime", getUserInfoJson["vipendtime"].ToString());
                                UserInfo.UpdateSettingString("vipStatus", getUserInfoJson["vipStatus"].ToString());
                                UserInfo.UpdateSettingString("svipendtime", getUserInfoJson["svipendtime"].ToString());
                                UserInfo.UpdateSettingString("isinsvip", getUserInfoJson["isinsvip"].ToString());
                                UserInfo.UpdateSettingString("upsvipmonths", getUserInfoJson["upsvipmonths"].ToString());
                                UserInfo.UpdateSettingString("viptextnum", getUserInfoJson["viptextnum"].ToString());
                                UserInfo.UpdateSettingString("freetextnum", getUserInfoJson["freetextnum"].ToString());
                                UserInfo.UpdateSettingString("viptextsize", getUserInfoJson["viptextsize"].ToString());
                                UserInfo.UpdateSettingString("freetextsize", getUserInfoJson["freetextsize"].ToString());
                                // Reached only when the details are stored, so the main window
                                // refreshes against complete settings.
                                _mainWindow.ChangeLoginStatus();
                            }
                            else
                            {
                                MessageBox.Show(getUserInfoJson["descinfo"].ToString());
                            }
                            _mainWindow.CloseLoadingLogin();
                        }
                        else
                        {
                            MessageBox.Show("登录失败，请联系客服或稍后重试", "");
                            _mainWindow.CloseLoadingLogin();
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception from the requests or from a missing JSON key ends here,
                        // with the overlay closed before the message.
                        _mainWindow.CloseLoadingLogin();
                        MessageBox.Show("登录失败，请联系客服或稍后重试", "");
                    }

                }
            };
        }
        /// <summary>
        /// Only the trimmed length is checked, so any 11 characters pass. The request runs on its
        /// own thread while the clicked TextBlock is disabled for a 60-second countdown on the UI
        /// thread, so the countdown starts whether or not the request succeeds.
        /// </summary>
        private async void clickGetCode(object sender, MouseButtonEventArgs e)
        {
            if (phoneNumber.Text.Trim().Length == 11)
            {
                string phone = phoneNumber.Text.Trim();
                // The countdown below does not wait for this thread; its only lasting effect is
                // setting the static code.
                Thread thread = new Thread(async () =>
                {
                    try
                    {
                        JObject codeResp = await Api.RequestApi.sendAuthCode(new JObject { { "telephone", phone } });
                        // Read later by clickMobileLogin; until this assignment runs, code keeps
                        // its previous value, which is null at first.
                        code = codeResp["authcode"].ToString();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("获取验证码失败，请稍后重试", "");
                    }
                });
                thread.Start();
                int seconds = 60;
                // The sender is taken to be the clickable TextBlock; its original text is saved so
                // it can be restored when the countdown ends.
                TextBlock block = sender as TextBlock;
                string originalText = block.Text.ToString();
                block.IsEnabled = false;
                // Counts from 59 down to 0 with a one-second delay after each label, so the text
                // starts at 重新获取(59s) and the block is re-enabled about 60 seconds after the
                // click.
                for (int i = seconds - 1; i >= 0; i--)
                {
                    block.Text = $"重新获取({i}s)";
                    await Task.Delay(TimeSpan.FromSeconds(1));
                }
                block.IsEnabled = true;
                block.Text = originalText;
            }
            else
            {
                MessageBox.Show("请输入正确的手机号", "");
            }
        }

        /// <summary>
        /// Validates locally before any request: the trimmed phone must have 11 characters, and the
        /// captcha must have 4 characters and equal the stored code, so sign-in cannot proceed
        /// until clickGetCode has filled code.
        /// </summary>
        private async void clickMobileLogin(object sender, RoutedEventArgs e)
        {

            if (phoneNumber.Text.Trim().Length != 11)
            {
                MessageBox.Show("请输入正确的手机号");
                return;
            }

            if (captcha.Text.Trim().Length != 4 || captcha.Text.Trim() != code)
            {
                MessageBox.Show("请输入正确的验证码");
                return;
            }

            _mainWindow.CloseLogin();
            _mainWindow.ShowLoadingLogin();
            // SMS sign-in reuses the third-party login request, with every identity field built
            // from the phone number; authname and authpassword are the phone number plus a fixed
            // suffix.
            JObject json = new JObject();
            string phone = phoneNumber.Text.Trim();
            json.Add("name", phone);
            json.Add("authname", phone + "winpysq");
            json.Add("sex", 0);
            json.Add("authtype", "SMS");
            json.Add("telephone", phone);
            json.Add("authpassword", phone + "winpysq");
            json.Add("authunionid", phone);
            try
            {
                JObject responseJson = await Api.RequestApi.thirdPartyLogin(json);
                if (responseJson["status"].ToString() != "0")
                {
                    _mainWindow.CloseLoadingLogin();
                    MessageBox.Show(responseJson["descinfo"].ToString());
                    return;
                }
                // Saved before the details fetch, as in the browser path; userImage is set to a
                // fixed default image address.
                APP.UserId = responseJson["userid"].ToString();
                UserInfo.UpdateSettingString("sid", responseJson["sid"].ToString());
                UserInfo.UpdateSettingString("telephone", responseJson["telephone"].ToString());
                UserInfo.UpdateSettingString("userImage", "https://cdn.dubbing.example/dyapp/image/touxiang2.png");
                UserInfo.UpdateSettingString("userId", responseJson["userid"].ToString());

                if (responseJson["status"].ToString().Equals("0"))
                {
                    // Overwrites the telephone saved from the response with the number typed
                    // locally.
                    UserInfo.UpdateSettingString("telephone", phone);
                    JObject getUserInfoJson = await Login.GetUserInfo();
                    if (getUserInfoJson["status"].ToString().Equals("0"))
                    {

                        UserInfo.UpdateSettingString("userid", getUserInfoJson["userid"].ToString());
                        UserInfo.UpdateSettingString("vipendtime", getUserInfoJson["vipendtime"].ToString());
                        UserInfo.UpdateSettingString("vipStatus", getUserInfoJson["vipStatus"].ToString());
                        UserInfo.UpdateSettingString("svipendtime", getUserInfoJson["svipendtime"].ToString());
                        UserInfo.UpdateSettingString("isinsvip", getUserInfoJson["isinsvip"].ToString());
                        UserInfo.UpdateSettingString("upsvipmonths", getUserInfoJson["upsvipmonths"].ToString());
                        UserInfo.UpdateSettingString("viptextnum", getUserInfoJson["viptextnum"].ToString());
                        UserInfo.UpdateSettingString("freetextnum", getUserInfoJson["freetextnum"].ToString());
                        UserInfo.UpdateSettingString("viptextsize", getUserInfoJson["viptextsize"].ToString());
                        UserInfo.UpdateSettingString("freetextsize", getUserInfoJson["freetextsize"].ToString());
                        _mainWindow.ChangeLoginStatus();
                    }
                    else
                    {
                        MessageBox.Show(getUserInfoJson["descinfo"].ToString());
                    }
                    _mainWindow.CloseLoadingLogin();

                }
                else
                {
                    _mainWindow.CloseLoadingLogin();
                    MessageBox.Show("登录失败，请联系客服或稍后重试", "");
                }
            }
            catch (Exception)
            {
                _mainWindow.CloseLoadingLogin();
                MessageBox.Show("登录失败，请联系客服或稍后重试", "");
            }
        }

        /// <summary>
        /// Closes the panel without signing in.
        /// </summary>
        private void CloseLogin(object sender, RoutedEventArgs e)
        {
            _mainWindow.CloseLogin();
        }
    }
}
