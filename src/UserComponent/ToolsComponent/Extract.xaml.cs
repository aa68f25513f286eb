/*
 * Only loads its XAML layout; the class has no state, handlers or methods.
 */
using System.Windows.Controls;

namespace 配音神器.UserComponent.ToolsComponent
{
    /// <summary>
    /// Extract.xaml 的交互逻辑
    /// </summary>
    public partial class Extract : UserControl
    {
        public Extract()
        {
            InitializeComponent();
        }
    }
}
