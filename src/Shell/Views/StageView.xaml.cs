/*
 * Code-behind for the stage view. It sizes itself to the host content minus fixed margins and
 * follows host resizes while loaded. On each Loaded event it calls Loading on the StageViewModel
 * in DataContext. It forwards the three "check all" buttons to matching view-model methods,
 * passing on the original sender and event args.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using PelsaFen.Analysis.Common;
using Divelements.SilverlightTools.Diagnostics;
using PelsaFen.Analysis.Shell.ViewModels;

namespace PelsaFen.Analysis.Shell.Views
{
    public partial class StageView : UserControl
    {
        public StageView()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(MainPage_Loaded);
            this.Unloaded += new RoutedEventHandler(MainPage_Unloaded);
        }

        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            this.Height = Application.Current.Host.Content.ActualHeight - 125;
            this.Width = Application.Current.Host.Content.ActualWidth - 255;
            // Keeps the view sized to the host after browser resizes, until the view is unloaded.
            Application.Current.Host.Content.Resized += new EventHandler(Content_Resized);

            // Runs after the resize subscription on every Loaded event, so a view that loads again
            // calls Loading again. DataContext must already be a StageViewModel.
            StageViewModel viewModel = this.DataContext as StageViewModel;
            viewModel.Loading();
        }

        private void MainPage_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removes the handler added in Loaded, since delegates over the same method and
            // instance compare equal.
            Application.Current.Host.Content.Resized -= new EventHandler(Content_Resized);
        }

        /// <summary>
        /// Uses the same margins as on load: 125 is taken from the height and 255 from the width.
        /// </summary>
        private void Content_Resized(object sender, EventArgs e)
        {
            this.Height = Application.Current.Host.Content.ActualHeight - 125;
            this.Width = Application.Current.Host.Content.ActualWidth - 255;
        }
        /// <summary>
        /// These three handlers only forward, and the view model receives the clicked element as
        /// sender.
        /// </summary>
        private void CheckALLfunction_list_Click(object sender, RoutedEventArgs e)
        {
            StageViewModel viewModel = this.DataContext as StageViewModel;
            viewModel.CheckALLfunction_list(sender, e);
        }
        private void CheckALLkeyfactors_list_Click(object sender, RoutedEventArgs e)
        {
            StageViewModel viewModel = this.DataContext as StageViewModel;
            viewModel.CheckALLkeyfactors_list(sender, e);
        }
        private void CheckALLdesign_list_Click(object sender, RoutedEventArgs e)
        {
            StageViewModel viewModel = this.DataContext as StageViewModel;
            viewModel.CheckALLdesign_list(sender, e);
        }
    }
}
