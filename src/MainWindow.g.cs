using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;
using System.Windows.Navigation;
using System.Windows.Shapes;
using 配音神器;


namespace 配音神器 {
    /// <summary>
    /// MainWindow
    /// </summary>
    public class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        
        
        #line 24 "..\..\MainWindow.xaml"
        private 配音神器.Views.WorkSpace workSpace;

        #line default
        #line hidden
        
        
        #line 25 "..\..\MainWindow.xaml"
        private 配音神器.Views.DubbingAnchor dubbingAnchor;

        #line default
        #line hidden
        
        
        #line 26 "..\..\MainWindow.xaml"
        private 配音神器.Views.DialogueDubbing dialogueDubbing;

        #line default
        #line hidden
        
        
        #line 27 "..\..\MainWindow.xaml"
        private 配音神器.Views.SampleTemplate sampleTemplate;

        #line default
        #line hidden
        
        
        #line 28 "..\..\MainWindow.xaml"
        private 配音神器.Views.Works works;

        #line default
        #line hidden
        
        
        #line 35 "..\..\MainWindow.xaml"
        private 配音神器.UserComponent.UserInfoView userInfoView;

        #line default
        #line hidden
        
        
        #line 36 "..\..\MainWindow.xaml"
        private 配音神器.UserComponent.CutAudio cutAudio;

        #line default
        #line hidden
        
        
        #line 37 "..\..\MainWindow.xaml"
        private 配音神器.UserComponent.VipView vipView;

        #line default
        #line hidden
        
        
        #line 41 "..\..\MainWindow.xaml"
        private System.Windows.Documents.AdornerLayer adornerLayer;

        #line default
        #line hidden
        
        
        #line 42 "..\..\MainWindow.xaml"
        private 配音神器.Models.OverlayAdorner adornerLogin;

        #line default
        #line hidden
        
        
        #line 43 "..\..\MainWindow.xaml"
        private 配音神器.Models.OverlayAdorner adornerVip;

        #line default
        #line hidden
        
        
        #line 44 "..\..\MainWindow.xaml"
        private 配音神器.Models.OverlayAdorner adornerLoadingLogin;

        #line default
        #line hidden
        
        
        #line 45 "..\..\MainWindow.xaml"
        private 配音神器.Models.OverlayAdorner adornerLoadingSynth;

        #line default
        #line hidden
        
        
        #line 46 "..\..\MainWindow.xaml"
        private 配音神器.Models.OverlayAdorner adornerLoadingMP4;

        #line default
        #line hidden
        
        
        #line 47 "..\..\MainWindow.xaml"
        private 配音神器.Models.OverlayAdorner adornerLoadingUpload;

        #line default
        #line hidden
        
        
        #line 48 "..\..\MainWindow.xaml"
        private 配音神器.Models.OverlayAdorner adornerLoadingSave;

        #line default
        #line hidden
        
        
        #line 49 "..\..\MainWindow.xaml"
        private 配音神器.Models.OverlayAdorner adornerSynth;

        #line default
        #line hidden
        
        
        #line 50 "..\..\MainWindow.xaml"
        private 配音神器.Models.OverlayAdorner adornerUserInfo;

        #line default
        #line hidden
        
        
        #line 51 "..\..\MainWindow.xaml"
        private 配音神器.Models.OverlayAdorner adornerUpdateMandatory;

        #line default
        #line hidden
        
        
        #line 52 "..\..\MainWindow.xaml"
        private 配音神器.Models.OverlayAdorner adornerLoading;

        #line default
        #line hidden
        
        
        #line 53 "..\..\MainWindow.xaml"
        private 配音神器.Models.OverlayAdorner adornerDubbingAnchor;

        #line default
        #line hidden
        
        
        #line 54 "..\..\MainWindow.xaml"
        private 配音神器.Models.OverlayAdorner adornerBackgroundMusic;

        #line default
        #line hidden
        
        
        #line 55 "..\..\MainWindow.xaml"
        private 配音神器.Models.OverlayAdorner adornerCopywriting;

        #line default
        #line hidden
        
        
        #line 56 "..\..\MainWindow.xaml"
        private 配音神器.Models.OverlayAdorner adornerSampleTemplate;

        #line default
        #line hidden
        
        
        #line 57 "..\..\MainWindow.xaml"
        private 配音神器.Models.OverlayAdorner adornerRights;

        #line default
        #line hidden
        
        
        #line 60 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid root;
        
        #line default
        #line hidden
        
        
        #line 65 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu1;
        
        #line default
        #line hidden
        
        
        #line 74 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu2;
        
        #line default
        #line hidden
        
        
        #line 81 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu3;
        
        #line default
        #line hidden
        
        
        #line 88 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu4;
        
        #line default
        #line hidden
        
        
        #line 95 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu5;
        
        #line default
        #line hidden
        
        
        #line 102 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu6;
        
        #line default
        #line hidden
        
        
        #line 109 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu7;
        
        #line default
        #line hidden
        
        
        #line 116 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu8;
        
        #line default
        #line hidden
        
        
        #line 124 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu9;
        
        #line default
        #line hidden
        
        
        #line 131 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu10;
        
        #line default
        #line hidden
        
        
        #line 138 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu11;
        
        #line default
        #line hidden
        
        
        #line 145 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu12;
        
        #line default
        #line hidden
        
        
        #line 152 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu13;
        
        #line default
        #line hidden
        
        
        #line 159 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu14;
        
        #line default
        #line hidden
        
        
        #line 166 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu15;
        
        #line default
        #line hidden
        
        
        #line 173 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu16;
        
        #line default
        #line hidden
        
        
        #line 181 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton Menu17;
        
        #line default
        #line hidden
        
        
        #line 198 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton userName;
        
        #line default
        #line hidden
        
        
        #line 210 "..\..\MainWindow.xaml"
        internal System.Windows.Media.ImageBrush userImage;
        
        #line default
        #line hidden
        
        
        #line 241 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton loginBtnShow;
        
        #line default
        #line hidden
        
        
        #line 244 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Border body;
        
        #line default
        #line hidden
        
        
        #line 249 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Frame frame;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// 静态实例
        /// </summary>
        public static MainWindow Instance { get; private set; }

        public MainWindow()
        {

            InitializeComponent();
            Instance = this;
            DataContext = new 配音神器.Common.CommonViewModel();

            this.Loaded += MainWindow_Loaded;

            adornerDubbingAnchor = new 配音神器.Models.OverlayAdorner(this.root, new Views.DubbingAnchor());     // 修改默认配音人
            adornerBackgroundMusic = new 配音神器.Models.OverlayAdorner(this.root, new Views.BackgroundMusic()); // 弹出BGM窗口
            adornerCopywriting = new 配音神器.Models.OverlayAdorner(this.root, new UserComponent.Copywriting()); // 弹出文案仓库窗口
            adornerSampleTemplate = new 配音神器.Models.OverlayAdorner(this.root, new Views.SampleTemplate());  //弹出文案模板窗口
            adornerRights = new 配音神器.Models.OverlayAdorner(this.root, new UserComponent.RightsPopup());        //权益窗口
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            workSpace = new Views.WorkSpace();
            workSpace.text.Text = Utils.UserInfo.GetSettingString("text");
            dubbingAnchor = new Views.DubbingAnchor();
            dialogueDubbing = new Views.DialogueDubbing();
            sampleTemplate = new Views.SampleTemplate();
            works = new Views.Works();
            userInfoView = new UserComponent.UserInfoView();
            cutAudio = new UserComponent.CutAudio();
            vipView = new UserComponent.VipView();

            adornerLayer = AdornerLayer.GetAdornerLayer(root);
            adornerVip = new 配音神器.Models.OverlayAdorner(this.root, vipView);
            adornerLoadingLogin = new 配音神器.Models.OverlayAdorner(this.root, new UserComponent.LoadingLogin());
            adornerLoadingSynth = new 配音神器.Models.OverlayAdorner(this.root, new UserComponent.LoadingSynth());
            adornerLoadingMP4 = new 配音神器.Models.OverlayAdorner(this.root, new UserComponent.LoadingMP4());
            adornerLoadingUpload = new 配音神器.Models.OverlayAdorner(this.root, new UserComponent.LoadingUpload());
            adornerLoadingSave = new 配音神器.Models.OverlayAdorner(this.root, new UserComponent.LoadingSave());
            adornerSynth = new 配音神器.Models.OverlayAdorner(this.root, new UserComponent.Synth());
            adornerUserInfo = new 配音神器.Models.OverlayAdorner(this.root, userInfoView);
            adornerUpdateMandatory = new 配音神器.Models.OverlayAdorner(this.root, new UserComponent.Update_Mandatory());
            adornerLoading = new 配音神器.Models.OverlayAdorner(this.root, new UserComponent.ToolsComponent.Loading());


            checkedMenu_1();
            ChangeLoginStatus();
            GetControl();
        }

        private async void GetControl()
        {
            #region  删除旧的程序
            string path = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "配音神器.old");
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }
            #endregion
            #region  请求灰度控制
            var result = await Api.RequestApi.GrayControl(null);

            if (result["status"].ToString().Equals("0"))
            {
                var onlineV = result["AnchorDetailVersion"].ToString();

                var locationV = Utils.UserInfo.GetSettingString("LocalAnchorDetailVersion");
                if (locationV == null || "" == locationV)
                {
                    Utils.UserInfo.UpdateSettingString("LocalAnchorDetailVersion", onlineV);
                }
                else if (!onlineV.Equals(locationV))
                {   // 如果检测出用户保存的版本号与服务器不一致则更新本地缓存并清除锚点条
                    Utils.UserInfo.UpdateSettingString("AnchorDatas", "");
                    Utils.UserInfo.UpdateSettingString("AnchorDatas1", "");
                    Utils.UserInfo.UpdateSettingString("AnchorDatas2", "");
                    Utils.UserInfo.UpdateSettingString("AnchorDatas3", "");
                    Utils.UserInfo.UpdateSettingString("AnchorDatas4", "");
                    Utils.UserInfo.UpdateSettingString("AnchorDatas5", "");
                    Utils.UserInfo.UpdateSettingString("AnchorDatas6", "");
                    Utils.UserInfo.UpdateSettingString("AnchorDatas7", "");
                    Utils.UserInfo.UpdateSettingString("AnchorDatas8", "");
                    Utils.UserInfo.UpdateSettingString("AnchorDatas9", "");
                    Utils.UserInfo.UpdateSettingString("AnchorDatas10", "");
                    Utils.UserInfo.UpdateSettingString("AnchorDatas11", "");
                    Utils.UserInfo.UpdateSettingString("AnchorDatas12", "");
                    Utils.UserInfo.UpdateSettingString("LocalAnchorDetailVersion", onlineV);
                }
            }

            if (result["status"].ToString().Equals("0"))
            {
                var newVersionInfo = result["newversioncode"].ToString();
                var version = newVersionInfo.Split('|')[0];
                var status = newVersionInfo.Split('|')[1];
                Version newVersionCode = new Version(version);
                Version localVersionCode = new Version(Common.APP.Version);
                if (localVersionCode < newVersionCode)
                {
                    ShowUpdate_Mandatory();
                }
                Utils.UserInfo.UpdateSettingString("newversioncode", newVersionInfo);
            }


            #endregion


        }

        private void checkedMenu(object sender, RoutedEventArgs e)
        {
            Utils.NAudioPlayerUtil.Instance.DisPose();
            Utils.NAudioBgmPlayerUtil.Instance.DisPose();
            works.GoBack(null, null);
            cutAudio.Playing(null, null);

            string path = (sender as System.Windows.Controls.Control).DataContext as string;
            string markedPath = path.Replace(".png", "|");
            string pathWithoutExtension = markedPath.Split('|')[0];
            var menuNumber = pathWithoutExtension.Substring(pathWithoutExtension.Length - 2, 2);
            if ("-" == menuNumber.Substring(0, 1))
            {
                menuNumber = menuNumber.Substring(1, 1);
            }

            switch (menuNumber)
            {
                case "1":
                    frame.NavigationService.Navigate(workSpace);
                    break;
                case "2":
                    frame.NavigationService.Navigate(dialogueDubbing);
                    break;
                case "3":
                    break;
                case "4":
                    frame.NavigationService.Navigate(cutAudio);
                    break;
                case "5":
                    frame.NavigationService.Navigate(new 配音神器.UserComponent.Splicing());
                    break;
                case "6":
                    frame.NavigationService.Navigate(new UserComponent.ToolsComponent.Extract());
                    break;
                case "7":
                    frame.NavigationService.Navigate(new UserComponent.ToolsComponent.Volume());
                    break;
                case "8":
                    break;
                case "9":
                    frame.NavigationService.Navigate(new UserComponent.ToolsComponent.Format());
                    break;
                case "10":
                    frame.NavigationService.Navigate(new UserComponent.ToolsComponent.AddBgm());
                    break;
                case "11":
                    frame.NavigationService.Navigate(new UserComponent.ToolsComponent.ExtractAudio());
                    break;
                case "12":
                    frame.NavigationService.Navigate(new UserComponent.ToolsComponent.Shorten());
                    break;
                case "13":
                    UserComponent.Copywriting copywriting = new UserComponent.Copywriting();
                    copywriting.copywritingTop.Visibility = Visibility.Hidden; // 隐藏Button按钮，直接跳转到文案仓库信息
                    frame.NavigationService.Navigate(copywriting);
                    break;
                case "14":
                    frame.NavigationService.Navigate(new UserComponent.ToolsComponent.Md5());
                    break;
                case "15":
                    frame.NavigationService.Navigate(new UserComponent.ToolsComponent.Watermarkc());
                    break;
                case "17":
                    frame.NavigationService.Navigate(works);
                    works.SelecteWorks();
                    break;
                default:
                    break;
            }
        }

        public void checkedMenu_1()
        {
            Menu1.IsChecked = true;
            frame.NavigationService.Navigate(workSpace);

        }

        public void checkedMenu_17()
        {
            Menu17.IsChecked = true;
            frame.NavigationService.Navigate(works);
            works.SelecteWorks();
        }
        /// <summary>
        /// 点击立即登录 弹出登录框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ShowLoginPopup(object sender, RoutedEventArgs e)
        {

            adornerLayer.Remove(adornerVip);
            adornerLogin = new 配音神器.Models.OverlayAdorner(this.root, new UserComponent.LoginView());
            adornerLayer.Add(adornerLogin);
        }
        /// <summary>
        /// 弹出会员窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void ShowVipPopup(object sender, MouseButtonEventArgs e)
        {
            if (adornerLogin != null)
            {
                adornerLayer.Remove(adornerLogin);
            }
            adornerLayer.Remove(adornerVip);
            adornerLayer.Add(adornerVip);
        }

        public async void ShowVipPopup_Svip()
        {
            if (adornerLogin != null)
            {
                adornerLayer.Remove(adornerLogin);
            }
            adornerLayer.Remove(adornerVip);
            adornerLayer.Add(adornerVip);
            vipView.ShowSvip(null, null);
        }

        public async void ShowVipPopup_CharacterPack()
        {
            if (adornerLogin != null)
            {
                adornerLayer.Remove(adornerLogin);
            }
            adornerLayer.Remove(adornerVip);
            adornerLayer.Add(adornerVip);
            vipView.ShowCharacterPack(null, null);
        }
        /// <summary>
        /// 关闭会员窗口
        /// </summary>
        public void CloseVip()
        {
            adornerLayer.Remove(adornerVip);
        }
        /// <summary>
        /// 关闭登录窗口
        /// </summary>
        public void CloseLogin()
        {
            adornerLayer.Remove(adornerLogin);
        }

        public void ChangeLoginStatus()
        {
            if (Utils.UserInfo.GetSettingString("userId") != null && "" != Utils.UserInfo.GetSettingString("userId"))
            {
                this.loginBtnShow.Content = "Collapsed";
                this.loginBtnShow.Tag = "Visible";
                if (Utils.UserInfo.GetSettingString("localUserImage") != null && "" != Utils.UserInfo.GetSettingString("localUserImage"))
                {
                    this.userName.Content = Utils.UserInfo.GetSettingString("userName");
                    this.userImage.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(Utils.UserInfo.GetSettingString("localUserImage")));
                }
                else
                {
                    this.userName.Content = Utils.UserInfo.GetSettingString("telephone");
                    this.userImage.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri("https://cdn.dubbingstudio.example/image/touxiang2.png"));
                }

                if ("1" == Utils.UserInfo.GetSettingString("isinsvip"))
                {
                    workSpace.ChangeTextMaxLength("1");
                }
                else
                {
                    workSpace.ChangeTextMaxLength("0");
                }


            }
            else
            {
                this.loginBtnShow.Content = "Visible";
                this.loginBtnShow.Tag = "Collapsed";
                workSpace.ChangeTextMaxLength("0");
            }
        }

        public void ShowLoadingLogin()
        {
            adornerLayer.Add(adornerLoadingLogin);
        }
        public void CloseLoadingLogin()
        {
            adornerLayer.Remove(adornerLoadingLogin);
        }
        public void ShowLoadingSynth()
        {
            adornerLayer.Add(adornerLoadingSynth);
        }
        public void CloseLoadingSynth()
        {
            adornerLayer.Remove(adornerLoadingSynth);
        }
        public void ShowLoadingMP4()
        {
            adornerLayer.Add(adornerLoadingMP4);
        }
        public void CloseLoadingMP4()
        {
            adornerLayer.Remove(adornerLoadingMP4);
        }

        public void ShowLoadingUpload()
        {
            adornerLayer.Add(adornerLoadingUpload);
        }
        public void CloseLoadingUpload()
        {
            adornerLayer.Remove(adornerLoadingUpload);
        }

        public void ShowLoadingSave()
        {
            adornerLayer.Add(adornerLoadingSave);
        }
        public void CloseLoadingSave()
        {
            adornerLayer.Remove(adornerLoadingSave);
        }

        public void ShowLoading()
        {
            adornerLayer.Add(adornerLoading);
        }
        public void CloseLoading()
        {
            adornerLayer.Remove(adornerLoading);
        }

        public void ShowSynth()
        {

            adornerLayer.Add(adornerSynth);
        }
        public void CloseSynth()
        {
            adornerLayer.Remove(adornerSynth);
        }

        public void ShowUserInfo(string menu = "")
        {
           
            adornerLayer.Add(adornerUserInfo);

            if (menu == "1")
            {
                userInfoView.RadioButton1_Checked(null, null);
                userInfoView.FlushUserInfo();

            }else if (menu == "2")
            {
                userInfoView.RadioButton2_Checked(null, null);
            }
            else if (menu == "4")
            {
                userInfoView.RadioButton4_Checked(null, null);
            }
        }


        public void CloseUserInfo()
        {
            adornerLayer.Remove(adornerUserInfo);
        }

        public void ShowUpdate_Mandatory()
        {
            adornerLayer.Add(adornerUpdateMandatory);
        }
        public void CloseUpdate_Mandatory()
        {
            adornerLayer.Remove(adornerUpdateMandatory);
        }
        public void CloseWindow()
        {
            this.Close();
        }
        public void ShowWindow()
        {
            this.Show();
        }
        /// <summary>
        /// 显示主播设置弹出框
        /// </summary>
        public void ShowDubbingAnchor()
        {
            adornerLayer.Add(adornerDubbingAnchor);
        }
        /// <summary>
        /// 关闭主播设置弹出框
        /// </summary>
        public void CloseDubbingAnchor()
        {
            adornerLayer.Remove(adornerDubbingAnchor);
        }
        /// <summary>
        /// 显示背景音设置弹出框
        /// </summary>
        public void ShowBackgroundMusic()
        {
            adornerLayer.Add(adornerBackgroundMusic);
        }
        /// <summary>
        /// 关闭背景音设置弹出框
        /// </summary>
        public void CloseBackgroundMusic()
        {
            adornerLayer.Remove(adornerBackgroundMusic);
        }
        /// <summary>
        /// 显示文案仓库弹出框
        /// </summary>
        public void ShowCopywriting()
        {
            adornerLayer.Add(adornerCopywriting);
        }
        /// <summary>
        /// 关闭文案仓库
        /// </summary>
        public void CloseCopywriting()
        {
            adornerLayer.Remove(adornerCopywriting);
        }
        /// <summary>
        /// 显示文案模板弹出框
        /// </summary>
        public void ShowSampleTemplate()
        {
            adornerLayer.Add(adornerSampleTemplate);
        }
        /// <summary>
        /// 关闭文案模板弹出框
        /// </summary>
        public void CloseSampleTemplate()
        {
            adornerLayer.Remove(adornerSampleTemplate);
        }

       /// <summary>
       /// 显示权益弹出框
       /// </summary>
        public void ShowRightsPopup()
        {
            adornerLayer.Add(adornerRights);
        }
        /// <summary>
        /// 关闭权益弹出框
        /// </summary>
        public void CloseRightsPopup()
        {
            adornerLayer.Remove(adornerRights);
        }
        private void ShowUserInfo1(object sender, RoutedEventArgs e)
        {
            ShowUserInfo("1");
        }
        private void ShowUserInfo2(object sender, RoutedEventArgs e)
        {
            ShowUserInfo("2");
        }

        private void ShowUserInfo3(object sender, RoutedEventArgs e)
        {
            ShowUserInfo("4");
        }

        public void LoginOut(object sender, RoutedEventArgs e)
        {
            Utils.UserInfo.UpdateSettingString("userid", "");
            Utils.UserInfo.UpdateSettingString("vipendtime", "");
            Utils.UserInfo.UpdateSettingString("vipStatus", "");
            Utils.UserInfo.UpdateSettingString("svipendtime", "");
            Utils.UserInfo.UpdateSettingString("isinsvip", "");
            Utils.UserInfo.UpdateSettingString("upsvipmonths", "");
            Utils.UserInfo.UpdateSettingString("viptextnum", "");
            Utils.UserInfo.UpdateSettingString("freetextnum", "");
            Utils.UserInfo.UpdateSettingString("viptextsize", "");
            Utils.UserInfo.UpdateSettingString("freetextsize", "");

            Utils.UserInfo.UpdateSettingString("userImage", "");
            Utils.UserInfo.UpdateSettingString("userName", "");
            Utils.UserInfo.UpdateSettingString("localUserImage", "");
            ChangeLoginStatus();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            //Ctrl + s保存
            if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.S)
            {
                Utils.UserInfo.UpdateSettingString("text",this.workSpace.text.Text);
            }
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/配音神器;component/mainwindow.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\MainWindow.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            
            #line 22 "..\..\MainWindow.xaml"
            this.KeyDown += new System.Windows.Input.KeyEventHandler(this.Window_KeyDown);
            
            #line default
            #line hidden
            return;
            case 8:
            this.root = ((System.Windows.Controls.Grid)(target));
            return;
            case 9:
            this.Menu1 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 68 "..\..\MainWindow.xaml"
            this.Menu1.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 10:
            this.Menu2 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 76 "..\..\MainWindow.xaml"
            this.Menu2.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 11:
            this.Menu3 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 84 "..\..\MainWindow.xaml"
            this.Menu3.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 12:
            this.Menu4 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 91 "..\..\MainWindow.xaml"
            this.Menu4.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 13:
            this.Menu5 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 98 "..\..\MainWindow.xaml"
            this.Menu5.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 14:
            this.Menu6 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 105 "..\..\MainWindow.xaml"
            this.Menu6.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 15:
            this.Menu7 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 112 "..\..\MainWindow.xaml"
            this.Menu7.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 16:
            this.Menu8 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 120 "..\..\MainWindow.xaml"
            this.Menu8.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 17:
            this.Menu9 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 127 "..\..\MainWindow.xaml"
            this.Menu9.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 18:
            this.Menu10 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 134 "..\..\MainWindow.xaml"
            this.Menu10.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 19:
            this.Menu11 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 141 "..\..\MainWindow.xaml"
            this.Menu11.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 20:
            this.Menu12 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 148 "..\..\MainWindow.xaml"
            this.Menu12.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 21:
            this.Menu13 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 155 "..\..\MainWindow.xaml"
            this.Menu13.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 22:
            this.Menu14 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 162 "..\..\MainWindow.xaml"
            this.Menu14.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 23:
            this.Menu15 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 169 "..\..\MainWindow.xaml"
            this.Menu15.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 24:
            this.Menu16 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 176 "..\..\MainWindow.xaml"
            this.Menu16.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 25:
            this.Menu17 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 184 "..\..\MainWindow.xaml"
            this.Menu17.Click += new System.Windows.RoutedEventHandler(this.checkedMenu);
            
            #line default
            #line hidden
            return;
            case 26:
            this.userName = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 27:
            this.userImage = ((System.Windows.Media.ImageBrush)(target));
            return;
            case 28:
            this.loginBtnShow = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 29:
            this.body = ((System.Windows.Controls.Border)(target));
            return;
            case 30:
            this.frame = ((System.Windows.Controls.Frame)(target));
            return;
            }
            this._contentLoaded = true;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 2:
            
            #line 205 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Image)(target)).MouseUp += new System.Windows.Input.MouseButtonEventHandler(this.ShowVipPopup);
            
            #line default
            #line hidden
            break;
            case 3:
            
            #line 225 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.ShowUserInfo1);
            
            #line default
            #line hidden
            break;
            case 4:
            
            #line 227 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.ShowUserInfo2);
            
            #line default
            #line hidden
            break;
            case 5:
            
            #line 229 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.ShowUserInfo3);
            
            #line default
            #line hidden
            break;
            case 6:
            
            #line 233 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.LoginOut);
            
            #line default
            #line hidden
            break;
            case 7:
            
            #line 240 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ShowLoginPopup);
            
            #line default
            #line hidden
            break;
            }
        }
    }
}

namespace 配音神器.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("配音神器.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型资源类，为所有资源查询
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
