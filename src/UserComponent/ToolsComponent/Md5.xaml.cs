/*
 * Only loads its XAML layout; no fields, handlers or methods follow.
 */
using System.Windows.Controls;

namespace 配音神器.UserComponent.ToolsComponent
{
    /// <summary>
    /// Md5.xaml 的交互逻辑
    /// </summary>
    public partial class Md5 : UserControl
    {
        public Md5()
        {
            InitializeComponent();
        }
    }
}
