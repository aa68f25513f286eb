/*
 * Loads its XAML layout; its close handler forwards to MainWindow.Instance.CloseSynth, leaving the
 * closing to the main window.
 */
using System.Windows;
using System.Windows.Controls;

namespace 配音神器.UserComponent
{
    /// <summary>
    /// Synth.xaml 的交互逻辑
    /// </summary>
    public partial class Synth : UserControl
    {
        public Synth()
        {
            InitializeComponent();
        }

        private void ClickClose(object sender, RoutedEventArgs e)
        {
            MainWindow.Instance.CloseSynth();
        }
    }
}
