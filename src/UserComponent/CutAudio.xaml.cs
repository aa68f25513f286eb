/*
 * Loads its XAML layout; Playing disposes the shared preview player, which stops any audio started
 * through that singleton, wherever it was started.
 */
using System.Windows;
using System.Windows.Controls;
using 配音神器.Utils;

namespace 配音神器.UserComponent
{
    /// <summary>
    /// CutAudio.xaml 的交互逻辑
    /// </summary>
    public partial class CutAudio : UserControl
    {
        public CutAudio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 播放/暂停：这一页还没有载入的音频，只停下正在试听的播放，切换菜单时也由此停止
        /// </summary>
        public void Playing(object sender, RoutedEventArgs e)
        {
            NAudioPlayerUtil.Instance.DisPose();
        }
    }
}
