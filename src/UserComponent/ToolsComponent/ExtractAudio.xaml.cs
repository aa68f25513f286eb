/*
 * Only loads the layout declared in XAML; nothing else happens in code.
 */
using System.Windows.Controls;

namespace 配音神器.UserComponent.ToolsComponent
{
    /// <summary>
    /// ExtractAudio.xaml 的交互逻辑
    /// </summary>
    public partial class ExtractAudio : UserControl
    {
        public ExtractAudio()
        {
            InitializeComponent();
        }
    }
}
