/*
 * Only loads its XAML layout; there is no state or event handling here.
 */
using System.Windows.Controls;

namespace 配音神器.UserComponent
{
    /// <summary>
    /// LoadingSynth.xaml 的交互逻辑
    /// </summary>
    public partial class LoadingSynth : UserControl
    {
        public LoadingSynth()
        {
            InitializeComponent();
        }
    }
}
