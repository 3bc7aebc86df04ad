/*
 * Sizes a knowledge-query view to the browser host area minus fixed margins and keeps that size
 * while the view is loaded, by listening to host resizes between Loaded and Unloaded. Tab
 * navigation clicks and tab selection changes are forwarded to the QueryKnowledgeViewModel found
 * in DataContext.
 */
namespace PelsaFen.Analysis.Shell.Views
{
    using TouchShell.Base;
    using System.Windows.Controls;
    using System.Windows;

    public partial class QueryKnowledgeView : UserControl
    {
        public QueryKnowledgeView()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(this.MainPage_Loaded);
            this.Unloaded += new RoutedEventHandler(this.MainPage_Unloaded);
        }
        /// <summary>
        /// Height is the host height minus 125 and width the host width minus 255; for an 800 by
        /// 1200 host that gives 675 by 945.
        /// </summary>
        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            Height = System.Windows.Application.Current.Host.Content.ActualHeight - 125;
            Width = System.Windows.Application.Current.Host.Content.ActualWidth - 255;
             
            // Each Loaded event adds the Resized handler, and Unloaded removes it.
            System.Windows.Application.Current.Host.Content.Resized += new System.EventHandler(Content_Resized);
        }

        /// <summary>
        /// Removing with a new delegate works because delegates compare equal by target and method,
        /// so this detaches the handler added on load.
        /// </summary>
        private void MainPage_Unloaded(object sender, RoutedEventArgs e)
        {
            System.Windows.Application.Current.Host.Content.Resized -= new System.EventHandler(Content_Resized);
        }

        /// <summary>
        /// Repeats the load-time sizing so the view tracks the host whenever its content area
        /// changes size.
        /// </summary>
        private void Content_Resized(object sender, System.EventArgs e)
        {
            Height = System.Windows.Application.Current.Host.Content.ActualHeight - 125;
            Width = System.Windows.Application.Current.Host.Content.ActualWidth - 255;
        }
        /// <summary>
        /// DataContext must be a QueryKnowledgeViewModel; any other value makes the as-cast yield
        /// null and the call throw.
        /// </summary>
        private void Previous_Click(object sender, RoutedEventArgs e)
        {
            QueryKnowledgeViewModel viewModel = this.DataContext as QueryKnowledgeViewModel;
            viewModel.GoBack(sender, e);
        }
        private void Next_Click(object sender, RoutedEventArgs e)
        {
            QueryKnowledgeViewModel viewModel = this.DataContext as QueryKnowledgeViewModel;
            viewModel.GoNext(sender, e);
        }
        private void TabStage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            QueryKnowledgeViewModel viewModel = this.DataContext as QueryKnowledgeViewModel;
            viewModel.TabSelectChanged(sender, e);
        }
    }
}
