/*
 * Only loads the layout from its XAML; it adds no state or handlers.
 */
using System.Windows.Controls;

namespace 配音神器.UserComponent.ToolsComponent
{
    /// <summary>
    /// Watermarkc.xaml 的交互逻辑
    /// </summary>
    public partial class Watermarkc : UserControl
    {
        public Watermarkc()
        {
            InitializeComponent();
        }
    }
}
