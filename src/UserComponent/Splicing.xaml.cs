/*
 * Loads its XAML layout and nothing else: no fields, handlers or methods.
 */
using System.Windows.Controls;

namespace 配音神器.UserComponent
{
    /// <summary>
    /// Splicing.xaml 的交互逻辑
    /// </summary>
    public partial class Splicing : UserControl
    {
        public Splicing()
        {
            InitializeComponent();
        }
    }
}
