/*
 * Hosts the solve-question screen, sized to the browser host area minus fixed margins and resized
 * with the host while loaded. Each Loaded event attaches the resize handler and then asks the
 * SolveQuestionViewModel in DataContext to load its scene list. Button clicks, tab changes and the
 * select-all box are forwarded to that view model, which in turn finds the TabStage control in
 * this view to move the selected tab.
 */
namespace PelsaFen.Analysis.Shell.Views
{
    using TouchShell.Base;
    using System.Windows.Controls;
    using System.Windows;
    using PelsaFen.Analysis.Shell.ViewModels;

    public partial class SolveQuestionView : UserControl
    {
        public SolveQuestionView() 
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(this.MainPage_Loaded);
            this.Unloaded += new RoutedEventHandler(this.MainPage_Unloaded);
        }

        /// <summary>
        /// Sizing uses the same margins as resizing: an 800 by 1200 host gives a view of 675 by
        /// 945.
        /// </summary>
        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        { 
            Height = System.Windows.Application.Current.Host.Content.ActualHeight - 125;
            Width = System.Windows.Application.Current.Host.Content.ActualWidth - 255;
             
            // Each Loaded event adds the Resized handler, and Unloaded removes it.
            System.Windows.Application.Current.Host.Content.Resized += new System.EventHandler(Content_Resized);

            // Runs on every Loaded event, so each time the view reappears the scene list is
            // rebuilt and earlier check marks are lost; DataContext must already hold the view
            // model here.
            SolveQuestionViewModel viewModel = this.DataContext as SolveQuestionViewModel;
            viewModel.Loading();
        }

        private void MainPage_Unloaded(object sender, RoutedEventArgs e)
        {
            // A new delegate with the same target and method matches the one added on load, so
            // this detaches it.
            System.Windows.Application.Current.Host.Content.Resized -= new System.EventHandler(Content_Resized);
        }

        private void Content_Resized(object sender, System.EventArgs e)
        {
            Height = System.Windows.Application.Current.Host.Content.ActualHeight -125;
            Width = System.Windows.Application.Current.Host.Content.ActualWidth - 255;
        }
        /// <summary>
        /// The view model's GoBack and GoNext set the TabStage selection themselves, so these
        /// handlers only forward the click.
        /// </summary>
        private void Previous_Click(object sender, RoutedEventArgs e)
        {
            SolveQuestionViewModel viewModel = this.DataContext as SolveQuestionViewModel;
            viewModel.GoBack(sender, e);
        }
        private void Next_Click(object sender, RoutedEventArgs e)
        {
            SolveQuestionViewModel viewModel = this.DataContext as SolveQuestionViewModel;
            viewModel.GoNext(sender, e);
        }
        private void TabStage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SolveQuestionViewModel viewModel = this.DataContext as SolveQuestionViewModel;
            viewModel.TabSelectChanged(sender, e);
        }
        /// <summary>
        /// The view model reads IsChecked from the sender, so the control raising this must be a
        /// CheckBox.
        /// </summary>
        private void CheckALLdesign_list_Click(object sender, RoutedEventArgs e)
        {
            SolveQuestionViewModel viewModel = this.DataContext as SolveQuestionViewModel;
            viewModel.CheckALLdesign_list(sender, e);
        }
    }
}
