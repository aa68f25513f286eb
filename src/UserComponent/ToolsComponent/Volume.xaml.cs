/*
 * Only loads its XAML layout; there is no state or event handling here.
 */
using System.Windows.Controls;

namespace 配音神器.UserComponent.ToolsComponent
{
    /// <summary>
    /// Volume.xaml 的交互逻辑
    /// </summary>
    public partial class Volume : UserControl
    {
        public Volume()
        {
            InitializeComponent();
        }
    }
}
