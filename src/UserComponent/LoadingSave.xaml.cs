/*
 * Only loads the layout declared in XAML; nothing else happens in code.
 */
using System.Windows.Controls;

namespace 配音神器.UserComponent
{
    /// <summary>
    /// LoadingSave.xaml 的交互逻辑
    /// </summary>
    public partial class LoadingSave : UserControl
    {
        public LoadingSave()
        {
            InitializeComponent();
        }
    }
}
