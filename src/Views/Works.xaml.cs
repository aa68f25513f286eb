/*
 * Binds work titles from the service to worksList; GoBack only clears the selection.
 */
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using 配音神器.Api;

namespace 配音神器.Views
{
    /// <summary>
    /// Works.xaml 的交互逻辑
    /// </summary>
    public partial class Works : UserControl
    {
        public Works()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 列出当前登录账号的作品
        /// </summary>
        public async void SelecteWorks()
        {
            // Clearing first means that a non-"0" reply or a thrown request leaves the list empty
            // rather than showing old titles.
            worksList.ItemsSource = null;
            JObject result = await RequestApi.getUserWorks_new(null);
            if ("0" == result["status"].ToString())
            {
                // Binds a snapshot list of titles only; a work without a title throws here.
                worksList.ItemsSource = result["works"].Select(work => work["title"].ToString()).ToList();
            }
        }

        /// <summary>
        /// 回到未选中作品的列表
        /// </summary>
        public void GoBack(object sender, RoutedEventArgs e)
        {
            worksList.SelectedIndex = -1;
        }
    }
}
