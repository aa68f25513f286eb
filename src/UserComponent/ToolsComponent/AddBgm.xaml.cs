/*
 * Only loads the layout from its XAML; it adds no state or handlers.
 */
using System.Windows.Controls;

namespace 配音神器.UserComponent.ToolsComponent
{
    /// <summary>
    /// AddBgm.xaml 的交互逻辑
    /// </summary>
    public partial class AddBgm : UserControl
    {
        public AddBgm()
        {
            InitializeComponent();
        }
    }
}
