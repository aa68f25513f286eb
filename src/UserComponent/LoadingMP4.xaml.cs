/*
 * Only loads its XAML layout; the class has no state, handlers or methods.
 */
using System.Windows.Controls;

namespace 配音神器.UserComponent
{
    /// <summary>
    /// LoadingMP4.xaml 的交互逻辑
    /// </summary>
    public partial class LoadingMP4 : UserControl
    {
        public LoadingMP4()
        {
            InitializeComponent();
        }
    }
}
