/*
 * Code-behind for the three-axis analysis view. It only sizes itself to the host content, 125
 * units shorter and 255 narrower, and keeps that size while loaded by following the host's Resized
 * event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace PelsaFen.Analysis.Shell.Views
{
    public partial class ThreeAxisAnalysisView : UserControl
    {
        public ThreeAxisAnalysisView()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(MainPage_Loaded);
            this.Unloaded += new RoutedEventHandler(MainPage_Unloaded);
        }

        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            this.Height = Application.Current.Host.Content.ActualHeight - 125;
            this.Width = Application.Current.Host.Content.ActualWidth - 255;
            // Subscribes on every Loaded event; Unloaded removes the handler again.
            Application.Current.Host.Content.Resized += new EventHandler(Content_Resized);
        }

        private void MainPage_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing a new delegate works because it equals the one added for the same method
            // and instance.
            Application.Current.Host.Content.Resized -= new EventHandler(Content_Resized);
        }

        private void Content_Resized(object sender, EventArgs e)
        {
            // A host of 800 by 600 gives a view 545 wide and 475 high.
            this.Height = Application.Current.Host.Content.ActualHeight - 125;
            this.Width = Application.Current.Host.Content.ActualWidth - 255;
        }
    }
}
