/*
 * Drives a membership purchase panel with VIP plan, SVIP plan and character pack views. Radio
 * buttons, tab switches and the upgrade-months combo box set the shared info field, and
 * createQRCodeBtn rebuilds the price label and coupon badge from it. ClickPay combines info, the
 * chosen payment way and any coupon amount into a request for a WeChat or Alipay payment URL,
 * which ToPay renders as a QR image. User and membership state lives in UserInfo settings.
 * OrderFinish refreshes those settings from the server at construction and on close, and
 * LoadUserInfo and Vip_Loaded read them back. InitCouponInfo runs alongside and sets the amount
 * that large orders are reduced by.
 */
using Newtonsoft.Json.Linq;
using 配音神器.Api;
using 配音神器.Common;
using 配音神器.Models;
using 配音神器.Utils;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace 配音神器.UserComponent
{
    /// <summary>
    /// VipView.xaml 的交互逻辑
    /// </summary>
    public partial class VipView : UserControl
    {
        /// <summary>
        /// The product currently selected for payment. Tab switches, radio handlers and the upgrade
        /// combo box set it; createQRCodeBtn and ClickPay read it. createQRCodeBtn reads its fields
        /// directly, so it must be set before any handler that calls it runs. ClickPay rejects a
        /// null value with a message.
        /// </summary>
        public VipInfoModel info { get; set; }

        /// <summary>
        /// Remembers the last choice in each view, so switching back to a view restores it.
        /// </summary>
        public int selectVipIndex { get; set; } = 0;

        /// <summary>
        /// Holds the radio model's index minus 3, since SVIP models carry indexes from 3 upward.
        /// The value 3 means the upgrade entry, whose model is rebuilt from the combo box rather
        /// than read from the list.
        /// </summary>
        public int selectSvipIndex { get; set; } = 0;
        public int selectCharacterPackIndex { get; set; } = 0;

        /// <summary>
        /// Coupon state from InitCouponInfo. CouponPrice holds only the integer part of the coupon
        /// amount and stays "0" unless an unexpired coupon was returned. Without one, the deduction
        /// in ClickPay and createQRCodeBtn is therefore zero.
        /// </summary>
        private string ExistCoupon = "0";
        private string CouponPrice = "0";

        /// <summary>
        /// "0" selects WeChat Pay and "1" Alipay; ClickPay picks the request by this value.
        /// </summary>
        private string paymentWay = "0";

        /// <summary>
        /// Created only when an active coupon is found; each tick updates the countdown texts.
        /// </summary>
        private DispatcherTimer _timer;

        /// <summary>
        /// Placeholders until Vip_Loaded replaces them with the list controls' ItemsSource, so the
        /// tab handlers index the same collections the radio buttons are bound to.
        /// </summary>
        private Collection<VipInfoModel> VipInfoModels = new Collection<VipInfoModel>();
        private Collection<VipInfoModel> SVipInfoModels = new Collection<VipInfoModel>();
        private Collection<VipInfoModel> CharacterPackInfoModels = new Collection<VipInfoModel>();
        /// <summary>
        /// Entries have the form "&lt;months&gt;个月 ￥&lt;total&gt;", and the month count is read
        /// back by splitting at '个'.
        /// </summary>
        private ObservableCollection<string> UpSvipPriceList = new ObservableCollection<string>();


        /// <summary>
        /// Found once at construction: the first MainWindow among the open windows, or null if none
        /// is open yet.
        /// </summary>
        private MainWindow _mainWindow = Application.Current.Windows.Cast<Window>().FirstOrDefault(window => window is MainWindow) as MainWindow;

        public VipView()
        {
            InitializeComponent();
            DataContext = new VipViewModel();
            Loaded += Vip_Loaded;
            //选择默认vip价格
            selectVipIndex = 0;
            selectSvipIndex = 0;
            selectCharacterPackIndex = 0;
            // Both async calls start their requests here and finish later on the UI thread, so
            // their results can arrive before or after Loaded. Nothing here waits for them.
            OrderFinish();
            InitCouponInfo();
        }

        private void Vip_Loaded(object sender, RoutedEventArgs e)
        {
            // These casts require the view model to expose Collection<VipInfoModel>. The ShowVip,
            // ShowSvip and ShowCharacterPack handlers index into the lists kept here.
            VipInfoModels = (Collection<VipInfoModel>)vipPrice.ItemsSource;
            SVipInfoModels = (Collection<VipInfoModel>)svipPrice.ItemsSource;
            CharacterPackInfoModels = (Collection<VipInfoModel>)characterPackPrice.ItemsSource;

            var userId = UserInfo.GetSettingString("userid");

            // A disabled upgrade scroll bar is how this class marks the upgrade as unavailable. It
            // is set when the upsvipmonths setting is "0" or no user is logged in, and ShowSvip
            // and the checks below test for it.
            if ("0" == UserInfo.GetSettingString("upsvipmonths") || "" == userId || userId == null)
            {
                upSvipScroll.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
            }

            //選擇的套餐
            if (vipView.Visibility == Visibility.Visible)
            {
                // Restores info from whichever view is visible, using that view's remembered
                // index.
                info = VipInfoModels[selectVipIndex];
            }
            if (svipView.Visibility == Visibility.Visible)
            {
                // SVIP index 3 is the upgrade entry. Its model is built from the selected month
                // entry rather than taken from the list.
                if (selectSvipIndex == 3 )
                {
                    if (upSvipScroll.HorizontalScrollBarVisibility == ScrollBarVisibility.Disabled)
                    {
                        // Returning here or below skips LoadUserInfo and the rebuilding of the
                        // upgrade month list.
                        info = null;
                        return;
                    }
                    if (upSvip.SelectedItem == null)
                    {
                        return;
                    }
                    var price = upSvip.SelectedItem.ToString();
                    // The price text before the first '.' is split at '价' and the part after it is
                    // parsed; promotionPrice keeps only its integer part. For example, a promotion
                    // of "25.00" with the selection "3个月 ￥75" gives discountPrice 25 and month 3.
                    // The new model then gets 3 × originPrice, 75 and "3", and its other fields
                    // are copied from the last SVIP model.
                    var originPrice = int.Parse(SVipInfoModels.Last().price.Split('.')[0].Split('价')[1]);
                    var discountPrice = int.Parse(SVipInfoModels.Last().promotionPrice.Split('.')[0]);
                    var month = int.Parse(price.Split('个')[0]);
                    info = new VipInfoModel(6, SVipInfoModels.Last().title, SVipInfoModels.Last().productId, (originPrice*month).ToString(), (discountPrice * month).ToString(), month.ToString(), SVipInfoModels.Last().textsize, SVipInfoModels.Last().productType, false);
                } else
                {
                    info = SVipInfoModels[selectSvipIndex];
                }
            }
            if (CharacterPackView.Visibility == Visibility.Visible)
            {
                info = CharacterPackInfoModels[selectCharacterPackIndex];
            }

            // Runs before the upgrade list is built. When a user is logged in, it ends by calling
            // createQRCodeBtn with the info chosen above.
            LoadUserInfo();

            //创建升级选择价格
            if ("0" == UserInfo.GetSettingString("upsvipmonths") || "" == UserInfo.GetSettingString("upsvipmonths") || UserInfo.GetSettingString("upsvipmonths") == null)
            {
                upSvipScroll.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
                return;
            }
             UpSvipPriceList.Clear();
             // Builds one entry for each month from 1 to upsvipmonths, each priced at the SVIP
             // promotion's integer part times the month count. With upsvipmonths "3" and a
             // promotion of "25.00" this gives "1个月 ￥25", "2个月 ￥50" and "3个月 ￥75".
             for (int months = int.Parse( UserInfo.GetSettingString("upsvipmonths")), i = 1; i <= months; i ++)
            {
                try
                {
                    UpSvipPriceList.Add(i.ToString() + "个月 ￥" + (int.Parse(SVipInfoModels.Last().promotionPrice.Split('.')[0]) * i).ToString());
                }
                catch (Exception ee)
                {
                    // A parse failure is shown for each month it occurs in, and that entry is left
                    // out.
                    MessageBox.Show(ee.Message);
                }
            }
             upSvip.ItemsSource = UpSvipPriceList;
             // Selecting the first entry raises upSvip_SelectionChanged, which rebuilds info only
             // while the current product is the upgrade one.
             upSvip.SelectedItem = UpSvipPriceList[0];
            upSvipScroll.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;

        }

        public void LoadUserInfo()
        {
            // Without a user id only placeholder texts are set, and createQRCodeBtn is not
            // reached.
            if (UserInfo.GetSettingString("userid") == "" || UserInfo.GetSettingString("userid") == null)
            {
                userName.Text = "您还未登录";
                userName2.Text = "您还未登录";
                svipTime.Text = "开通超级会员专享海量功能";
                vipTime.Text = "开通会员专享海量功能";
                return;
            }
            // The display name falls back from userName to telephone to the user id, taking the
            // first non-empty one.
            userName.Text = (UserInfo.GetSettingString("userName").Length > 0) ? UserInfo.GetSettingString("userName") : ((UserInfo.GetSettingString("telephone").Length > 0) ? UserInfo.GetSettingString("telephone") : UserInfo.GetSettingString("userid"));
            userName2.Text = userName.Text;
            userName3.Text = userName.Text;

            // SVIP status takes precedence: an SVIP member sees the SVIP end time and no VIP end
            // time.
            if (UserInfo.GetSettingString("isinsvip").Equals("1"))
            {
                svipTime.Text = "超级会员到期时间：" + UserInfo.GetSettingString("svipendtime");
                vipTime.Text = "您已是超级会员";
            }
            else
            {
                if (UserInfo.GetSettingString("vipStatus").Equals("1" ))
                {
                    // The first four characters of vipendtime are taken as a year. A year more
                    // than 30 beyond the current one is shown as a lifetime membership.
                    if (int.Parse(UserInfo.GetSettingString("vipendtime").Substring(0, 4))  - DateTime.Now.Year > 30)
                    {
                        vipTime.Text = "会员到期时间：终身会员";
                    }
                    else
                    {
                        vipTime.Text = "会员到期时间：" + UserInfo.GetSettingString("vipendtime");
                    }
                }
                else
                {
                    vipTime.Text = "开通会员专享海量功能";
                }
                svipTime.Text = "开通超级会员专享海量功能";
            }

            // A stored local path is used for both avatars; otherwise both load a default image
            // over the network.
            if (UserInfo.GetSettingString("localUserImage") != null && "" != UserInfo.GetSettingString("localUserImage"))
            {
                HeadImage.ImageSource = new BitmapImage(new Uri(UserInfo.GetSettingString("localUserImage")));
                HeadImage2.ImageSource = new BitmapImage(new Uri(UserInfo.GetSettingString("localUserImage")));
            }
            else
            {
                HeadImage.ImageSource = new BitmapImage(new Uri("https://cdn.voiceapp.example/dyapp/image/touxiang2.png"));
                HeadImage2.ImageSource = new BitmapImage(new Uri("https://cdn.voiceapp.example/dyapp/image/touxiang2.png"));
            }
            // Needs info to be set, since createQRCodeBtn reads it.
            createQRCodeBtn();
        }

        private async void InitCouponInfo()
        {
            // Only the response handling is inside the try. A response without the expected keys,
            // or with an unparseable date, hides the coupon panel.
            var result = await RequestApi.getCouponInfo(null);
            try
            {
                // When the status is not "0" nothing changes: the coupon panel keeps its current
                // visibility and CouponPrice stays "0".
                if ("0" == result["status"].ToString())
                {
                    // Only the first coupon in the "coupo" array is considered.
                    var endtime = Convert.ToDateTime(result["coupo"][0]["endtime"].ToString());
                    var currentDate = DateTime.Now;
                    if (endtime > currentDate)
                    {
                        ExistCoupon = "1";
                        // Keeps the text before the first '.', so "30.00" becomes "30", which
                        // ClickPay and createQRCodeBtn convert with Convert.ToInt32.
                        CouponPrice = result["coupo"][0]["price"].ToString().Split('.')[0];
                        couponTitle.Text = result["coupo"][0]["desc"].ToString();
                        couponPrice.Text = result["coupo"][0]["price"].ToString().Split('.')[0];
                        _timer = new DispatcherTimer();
                        _timer.Interval = TimeSpan.FromSeconds(1);
                        // The countdown runs to the next local midnight, not to the coupon's
                        // endtime; at 22:15:30 it shows 01:44:30.
                        _timer.Tick += (s, e) =>
                        {
                            var now = DateTime.Now;
                            var countdown = now.Date.AddDays(1) - now;

                            var hourStr = countdown.Hours.ToString("00");
                            var minuteStr = countdown.Minutes.ToString("00");
                            var secondStr = countdown.Seconds.ToString("00");

                            hour.Text = hourStr;
                            minute.Text = minuteStr;
                            second.Text = secondStr;
                        };
                        _timer.Start();
                        return;
                    }
                    ExistCoupon = "0";
                    coupon.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception)
            {
                ExistCoupon = "0";
                coupon.Visibility = Visibility.Collapsed;
            }
        }

        //选择充值金额
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // info becomes the model bound to the checked radio button.
            info = (sender as FrameworkElement).DataContext as VipInfoModel;
            // Resetting the combo box to its first entry may raise upSvip_SelectionChanged.
            // Because info still carries the upgrade title at that point, that handler replaces
            // info with a one-month upgrade model.
            if (info.title == "升级svip")
            {
                 upSvip.SelectedIndex = 0;
            }

            // Models with an index below 3 are VIP plans. The rest are SVIP plans stored with an
            // offset of 3, so index 5 is remembered as selectSvipIndex 2.
            if (info.index < 3)
            {
                selectVipIndex = info.index;
            } else
            {
                 selectSvipIndex = info.index - 3;
            }
            createQRCodeBtn();
        }

        //选择字符包
        private void CharacterPack_Checked(object sender, RoutedEventArgs e)
        {
            info = (sender as FrameworkElement).DataContext as VipInfoModel;
            // Character pack indexes are stored without an offset.
            selectCharacterPackIndex = info.index;
            createQRCodeBtn();
        }

        //選擇微信支付
        private void ClickWxCharge(object sender, MouseButtonEventArgs e)
        {
            // The chosen method's frame turns red (253, 85, 92) and the other turns grey, and only
            // the chosen method's canvas stays visible. paymentWay records the choice for
            // ClickPay.
            wxCharge.BorderBrush = new SolidColorBrush(Color.FromRgb(253, 85, 92));
            zhiCharge.BorderBrush = new SolidColorBrush(Color.FromRgb(226, 226, 226));
            zhiCanvas.Visibility = Visibility.Collapsed;
            wxCanvas.Visibility = Visibility.Visible;
            paymentWay = "0";
            createQRCodeBtn();
        }

        //選擇支付寶支付
        private void ClickZhiCharge(object sender, MouseButtonEventArgs e)
        {
            // Same as ClickWxCharge with the roles swapped.
            zhiCharge.BorderBrush = new SolidColorBrush(Color.FromRgb(253, 85, 92));
            wxCharge.BorderBrush = new SolidColorBrush(Color.FromRgb(226, 226, 226));
            wxCanvas.Visibility = Visibility.Collapsed;
            zhiCanvas.Visibility = Visibility.Visible;
            paymentWay = "1";
            createQRCodeBtn();
        }

        //充值
        private async void ClickPay(object sender, RoutedEventArgs e)
        {
            var userId = UserInfo.GetSettingString("userid");
            // The login popup is shown but execution continues; the user-id length check further
            // down stops the request if there is still no user.
            if ("" == userId || userId == null)
            {
                _mainWindow.ShowLoginPopup(null, null);
            }
            if (info == null)
            {
                MessageBox.Show("请重新选择商品");
                return;
            }
            // The QR area stays in its loading state until ToPay succeeds, and on any failure
            // below it remains there.
            ChangeQRCodeStatus("0");
            if (paymentWay == "0")
            {
                dscText.Text = "请使用微信扫一扫支付";
            } else
            {
                dscText.Text = "请使用支付宝扫一扫支付";
            }

            JObject data = new JObject();
            
            // Orders whose promotion price has an integer part above 90, other than product type
            // "5", are reduced by the coupon amount. For example, a promotion of "198.00" with
            // CouponPrice "30" sends fee "168". Otherwise the promotion price text is sent
            // unchanged, decimals included.
            if (System.Convert.ToInt32(info.promotionPrice.Split('.')[0]) > 90 && info.productType != "5")
            {
                data.Add("fee", (System.Convert.ToInt32(info.promotionPrice.Split('.')[0]) - System.Convert.ToInt32(CouponPrice.Split('.')[0])).ToString());
            }
            else
            {
               data.Add("fee", info.promotionPrice);
            }
            data.Add("originPrice", info.price);
            data.Add("neednotifyadd", 1);
            data.Add("type",info.productType);
            data.Add("productName", info.productId);
            data.Add("quantity", info.quantity);
            // This check comes after the body is built, so a logged-out user sees the loading
            // state and instruction text but no request is sent.
            if (UserInfo.GetSettingString("userid").Length == 0)
            {
                return;
            }
            // Alipay reports success with code "10000" and WeChat with status "0". Each returns
            // the payment URL under its own key, and ToPay encodes that URL as a QR image.
            if (paymentWay == "1")
            {
                data.Add("descinfo", "支付宝支付");
                data.Add("subject", "支付宝支付");
                var result = await  RequestApi.aliPayQRcode(data);
                if (result["code"].ToString().Equals("10000"))
                {
                    string code_url = result["qr_code"].ToString();
                    ToPay(code_url);
                }
                else
                {
                    MessageBox.Show("获取支付二维码失败", "");
                }
            } else
            {
                var result = await RequestApi.getWXPayBarcode(data);
                if (result["status"].ToString().Equals("0"))
                {
                    string code_url = result["code_url"].ToString();
                    ToPay(code_url);
                }
                else
                {
                    MessageBox.Show("获取支付二维码失败", "");
                }
            }
        }

        //创建支付按钮
        private void createQRCodeBtn()
        {

            // The coupon badges are handled only outside the character pack view. A price above 90
            // shows the VIP badge for indexes below 3 and the SVIP badge otherwise; any lower
            // price shows the unselected badge.
            if (CharacterPackView.Visibility == Visibility.Collapsed)
            {
                if (info.index < 3 && System.Convert.ToInt32(info.promotionPrice.Split('.')[0]) > 90)
                {
                    unSelectedCoupon.Visibility = Visibility.Collapsed;
                    selectedVipCoupon.Visibility = Visibility.Visible;
                    selectedSvipCoupon.Visibility = Visibility.Collapsed;
                }
                else if (info.index >= 3 && System.Convert.ToInt32(info.promotionPrice.Split('.')[0]) > 90)
                {
                    unSelectedCoupon.Visibility = Visibility.Collapsed;
                    selectedVipCoupon.Visibility = Visibility.Collapsed;
                    selectedSvipCoupon.Visibility = Visibility.Visible;
                }
                else
                {
                    unSelectedCoupon.Visibility = Visibility.Visible;
                    selectedVipCoupon.Visibility = Visibility.Collapsed;
                    selectedSvipCoupon.Visibility = Visibility.Collapsed;
                }
            }

            // The label depends on productType. "4" is the upgrade and shows the selected month
            // entry's text, which must not be null. "2" and "3" are VIP and SVIP with the same
            // above-90 coupon deduction as ClickPay. Any other type is labelled as a character
            // pack.
            if (info.productType == "4")
            {
                textDesc.Content = $"升级成为超级会员：￥{upSvip.SelectedItem.ToString()}";
                return;
            }
            if (info.productType == "2")
            {
                if (System.Convert.ToInt32(info.promotionPrice.Split('.')[0]) > 90)
                {
                    textDesc.Content = $"开通普通会员：{(System.Convert.ToInt32(info.promotionPrice.Split('.')[0]) - System.Convert.ToInt32(CouponPrice.Split('.')[0])).ToString()}/{info.title}";
                }
                else
                {
                    textDesc.Content = $"开通普通会员：￥{info.promotionPrice}/{info.title}";
                }
                return;
            }
            if (info.productType == "3")
            {
                if (System.Convert.ToInt32(info.promotionPrice.Split('.')[0]) > 90)
                {
                    textDesc.Content = $"开通超级会员：￥{(System.Convert.ToInt32(info.promotionPrice.Split('.')[0]) - System.Convert.ToInt32(CouponPrice.Split('.')[0])).ToString()}/{info.title}";
                } else
                {
                    textDesc.Content = $"开通超级会员：￥{info.promotionPrice}/{info.title}";
                }
                return;
            }
            textDesc.Content = $"购买字符包：￥{info.promotionPrice}";
            
        }

        //创建二维码
        private void ToPay(string code_url)
        {
            // The old image is cleared first. If CreateEr.Create throws, the image stays empty and
            // the loading state set by ClickPay remains.
            erImage.Source = null;
            if (UserInfo.GetSettingString("userid").Length > 0)
            {
                try
                {
                    erImage.Source = CreateEr.Create(code_url);
                    ChangeQRCodeStatus("1");
                }
                catch (Exception ex)
                {
                    code_url = ex.Message;
                }
            }
        }

        //刷新付款结果
        private async void OrderFinish()
        {
            // On status "0" the server's user and membership fields overwrite the cached settings,
            // which LoadUserInfo, Vip_Loaded and ClickPay read later. MainWindow.ChangeLoginStatus
            // runs whatever the status.
            var result = await RequestApi.getPaymentInfo(null);
            if (result["status"].ToString().Equals("0"))
            {
                UserInfo.UpdateSettingString("userid", result["userid"].ToString());
                UserInfo.UpdateSettingString("vipendtime", result["vipendtime"].ToString());
                UserInfo.UpdateSettingString("vipStatus", result["vipStatus"].ToString());
                UserInfo.UpdateSettingString("svipendtime", result["svipendtime"].ToString());
                UserInfo.UpdateSettingString("isinsvip", result["isinsvip"].ToString());
                UserInfo.UpdateSettingString("viptextnum", result["viptextnum"].ToString());
                UserInfo.UpdateSettingString("freetextnum", result["freetextnum"].ToString());
                UserInfo.UpdateSettingString("viptextsize", result["viptextsize"].ToString());
                UserInfo.UpdateSettingString("upsvipmonths", result["upsvipmonths"].ToString());
            }
            ((Application.Current.Windows.Cast<Window>().FirstOrDefault(window => window is MainWindow)) as MainWindow).ChangeLoginStatus();
        }

        private void ClickRefresh(object sender, MouseButtonEventArgs e)
        {
            // When this setting is empty the login popup opens and the header is redrawn.
            // Otherwise only the label and coupon badges are rebuilt, not the QR code.
            var userId = UserInfo.GetSettingString("userId");
            if (userId.Length == 0)
            {
                _mainWindow.ShowLoginPopup(null, null);
                LoadUserInfo();
                return;
            }
            createQRCodeBtn();
        }

        //显示普通会员
        public void ShowVip(object sender, MouseButtonEventArgs e)
        {
            // Each view switch shows one view, sets the label colour and pay-way icons, restores
            // info from the remembered index, and then relabels.
            vipView.Visibility = Visibility.Visible;
            svipView.Visibility = Visibility.Collapsed;
            CharacterPackView.Visibility = Visibility.Collapsed;
            coupon.Visibility = Visibility.Visible;
            textDesc.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF9E3C"));
            wxImage.Source = new BitmapImage(new Uri( "../Assets/images/selectedPayWay.png", UriKind.Relative));
            zhiImage.Source = new BitmapImage(new Uri("../Assets/images/selectedPayWay.png", UriKind.Relative));
            info = VipInfoModels[selectVipIndex];
            createQRCodeBtn();
        }

        //显示超级会员
        public void ShowSvip(object sender, MouseButtonEventArgs e)
        {
            vipView.Visibility = Visibility.Collapsed;
            svipView.Visibility = Visibility.Visible;
            CharacterPackView.Visibility = Visibility.Collapsed;
            coupon.Visibility = Visibility.Visible;
            textDesc.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#AD2CFF"));
            wxImage.Source = new BitmapImage(new Uri("../Assets/images/selectzhi.png", UriKind.Relative));
            zhiImage.Source = new BitmapImage(new Uri("../Assets/images/selectzhi.png", UriKind.Relative));
            // Indexes 0 to 2 are read from the list. Index 3 is the upgrade, rebuilt from the
            // combo box the same way as in Vip_Loaded.
            if (selectSvipIndex != 3)
            {
                info = SVipInfoModels[selectSvipIndex];
            } else
            {
                if (upSvipScroll.HorizontalScrollBarVisibility == ScrollBarVisibility.Disabled)
                {
                    // With the upgrade unavailable, the QR area is put into its loading state and
                    // info keeps the previous view's product.
                    ChangeQRCodeStatus("0");
                    MessageBox.Show("请重新选择商品！");
                    return;
                }
                if (upSvip.SelectedItem == null)
                {
                    return;
                }
                var price = upSvip.SelectedItem.ToString();
                var originPrice = int.Parse(SVipInfoModels.Last().price.Split('.')[0].Split('价')[1]);
                var discountPrice = int.Parse(SVipInfoModels.Last().promotionPrice.Split('.')[0]);
                var month = int.Parse(price.Split('个')[0]);
                info = new VipInfoModel(6, SVipInfoModels.Last().title, SVipInfoModels.Last().productId, (originPrice * month).ToString(), (discountPrice * month).ToString(), month.ToString(), SVipInfoModels.Last().textsize, SVipInfoModels.Last().productType, false);
            }
            createQRCodeBtn();
        }

        //显示字符包
        public void ShowCharacterPack(object sender, MouseButtonEventArgs e)
        {
            // The coupon panel is hidden in this view; ShowVip and ShowSvip make it visible again.
            coupon.Visibility = Visibility.Collapsed;
            vipView.Visibility = Visibility.Collapsed;
            svipView.Visibility = Visibility.Collapsed;
            CharacterPackView.Visibility = Visibility.Visible;
            textDesc.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF303A"));
            wxImage.Source = new BitmapImage(new Uri("../Assets/images/selectzhi.png", UriKind.Relative));
            zhiImage.Source = new BitmapImage(new Uri("../Assets/images/selectzhi.png", UriKind.Relative));
            info = CharacterPackInfoModels[selectCharacterPackIndex];
            createQRCodeBtn();
        }

        //左上角取消按钮
        private void ClickClose(object sender, MouseButtonEventArgs e)
        {         
            // Closing also re-fetches the membership settings from the server and refreshes
            // MainWindow's login status.
            _mainWindow.CloseVip();
            OrderFinish();
        }

        //底部取消按钮
        private void ClickFinish(object sender, RoutedEventArgs e)
        {
            _mainWindow.CloseVip();
            OrderFinish();
        }

        private void ChangeQRCodeStatus(string status)
        {
            // "0" shows the loading indicator in place of the QR image; any other value shows the
            // image.
            if ("0" == status)
            {
                erImage.Visibility = Visibility.Collapsed;
                qrLoading.Visibility = Visibility.Visible;
            } else
            {
                erImage.Visibility = Visibility.Visible;
                qrLoading.Visibility = Visibility.Collapsed;
            }
        }

        private void ComboBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Marking the preview wheel event as handled keeps it from reaching the combo box, so
            // the wheel neither scrolls the list nor changes the selected month.
            e.Handled = true;
        }

        private void ChooseUpSvipPrice(object sender, RoutedEventArgs e)
        {
            var _c = (sender as FrameworkElement).DataContext;
        }

        private void upSvip_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reacts only while the upgrade product is selected; combo box changes are ignored for
            // other products. info must already be set when the selection changes.
            if (info.title != "升级svip")
            {
                return;
            }
            if (upSvip.SelectedItem == null)
            {
                return;
            }
            // Same month-based rebuild as in Vip_Loaded: a selection of "2个月 ￥50" with a promotion
            // of "25.00" yields month 2 and a total of 50.
            var price = upSvip.SelectedItem.ToString();
            var originPrice = int.Parse(SVipInfoModels.Last().price.Split('.')[0].Split('价')[1]);
            var discountPrice = int.Parse(SVipInfoModels.Last().promotionPrice.Split('.')[0]);
            var month = int.Parse(price.Split('个')[0]);
            info = new VipInfoModel(6, SVipInfoModels.Last().title, SVipInfoModels.Last().productId, (originPrice * month).ToString(), (discountPrice * month).ToString(), month.ToString(), SVipInfoModels.Last().textsize, SVipInfoModels.Last().productType, false);
            createQRCodeBtn();
        }

        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Turns the vertical wheel into horizontal paging. A positive Delta pages left and
            // anything else pages right, and handling the event stops vertical scrolling.
            var scrollViewer = (ScrollViewer)sender;
            if (e.Delta > 0)
            {
                scrollViewer.PageLeft();
            }
            else
            {
                scrollViewer.PageRight();
            }
            e.Handled = true;
        }
    }
}
