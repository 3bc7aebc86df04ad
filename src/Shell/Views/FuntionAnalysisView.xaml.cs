/*
 * Code-behind for the function-analysis view. It sizes the control to the browser host minus fixed
 * margins and keeps that size through host resizes while loaded. It forwards button and tab events
 * to the FuntionAnalysisViewModel held in DataContext. Component and connector buttons pass their
 * Tag string as the type, together with the view's DiagramModel and diagramView elements.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using PelsaFen.Analysis.Shell.ViewModels;
using TouchShell.Base;

namespace PelsaFen.Analysis.Shell.Views
{
    public partial class FuntionAnalysisView : UserControl
    {
        public FuntionAnalysisView()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(MainPage_Loaded);
            this.Unloaded += new RoutedEventHandler(MainPage_Unloaded);
        }

        /// <summary>
        /// A host of 1024 by 768 gives a view 769 wide and 643 high.
        /// </summary>
        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            this.Height = Application.Current.Host.Content.ActualHeight - 125;
            this.Width = Application.Current.Host.Content.ActualWidth - 255;
            Application.Current.Host.Content.Resized += new EventHandler(Content_Resized);
        }

        private void MainPage_Unloaded(object sender, RoutedEventArgs e)
        {
            // A new delegate over the same method and instance compares equal, so this removes the
            // handler added in Loaded.
            Application.Current.Host.Content.Resized -= new EventHandler(Content_Resized);
        }

        private void Content_Resized(object sender, EventArgs e)
        {
            this.Height = Application.Current.Host.Content.ActualHeight - 125;
            this.Width = Application.Current.Host.Content.ActualWidth - 255;
        }

        /// <summary>
        /// DataContext must be a FuntionAnalysisViewModel and the sender a Button with a Tag;
        /// otherwise this throws NullReferenceException.
        /// </summary>
        private void Component_Click(object sender, RoutedEventArgs e)
        {
            FuntionAnalysisViewModel fuviewModel= this.DataContext as FuntionAnalysisViewModel;
            string componentType = (sender as Button).Tag.ToString();             
            fuviewModel.Component_Click(DiagramModel,componentType);
        }
        private void Connector_Click(object sender, RoutedEventArgs e)
        {
            FuntionAnalysisViewModel fuviewModel = this.DataContext as FuntionAnalysisViewModel;
            string connectorType = (sender as Button).Tag.ToString();
            fuviewModel.Connector_Click(diagramView, DiagramModel, connectorType);
        }
        /// <summary>
        /// Previous and Next only delegate. The view model changes the tab index and also selects
        /// the tab.
        /// </summary>
        private void Previous_Click(object sender, RoutedEventArgs e)
        {
            FuntionAnalysisViewModel fuviewModel = this.DataContext as FuntionAnalysisViewModel;
            fuviewModel.GoBack(sender, e);
        }
        private void Next_Click(object sender, RoutedEventArgs e)
        {
            FuntionAnalysisViewModel fuviewModel = this.DataContext as FuntionAnalysisViewModel;
            fuviewModel.GoNext(sender, e);
        }
        private void TabStage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FuntionAnalysisViewModel fuviewModel = this.DataContext as FuntionAnalysisViewModel;
            fuviewModel.TabSelectChanged(sender, e);
        }

        /// <summary>
        /// Shows a hover image behind the StackPanel inside the button, loaded from a relative
        /// path. Button_MouseLeave resets that background to transparent.
        /// </summary>
        private void Button_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Button bt = sender as Button;
            BitmapImage bit = new BitmapImage(new Uri("../../images/choose_mouse_move.png", UriKind.Relative));
            ImageBrush b = new ImageBrush();
            b.ImageSource = bit;
            bt.FindChild<StackPanel>().Background = b;
        }

        private void Button_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Button bt = sender as Button;
            bt.FindChild<StackPanel>().Background = new SolidColorBrush(Colors.Transparent);
        }
    }
}
