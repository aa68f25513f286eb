/*
 * Loads its layout and sets the text box's length limit from the svip flag.
 */
using System;
using System.Windows.Controls;

namespace 配音神器.Views
{
    /// <summary>
    /// WorkSpace.xaml 的交互逻辑
    /// </summary>
    public partial class WorkSpace : UserControl
    {
        public WorkSpace()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 文本的字数上限："1" 超级会员，其他为普通
        /// </summary>
        public void ChangeTextMaxLength(String isinsvip)
        {
            // Anything but "1", null included, gives 5000.
            text.MaxLength = "1" == isinsvip ? 20000 : 5000;
        }
    }
}
