/*
 * Root user control that App installs as RootVisual at startup; its constructor only loads the
 * XAML layout.
 */
namespace PelsaFen.Analysis {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;

    public partial class MainPage : UserControl {
        public MainPage() {
            this.InitializeComponent();
        }
    }
}
