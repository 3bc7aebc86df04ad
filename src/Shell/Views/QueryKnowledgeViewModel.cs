/*
 * View model for the knowledge-query screen, exported as IViewContent and placed in the Views
 * namespace. It tracks the selected step of the "TabStage" TabControl in QueryKnowledgeView.
 * GoBack and GoNext push TabIndex into the control, and TabSelectChanged reads it back.
 */
using System;
using System.ComponentModel.Composition;
using TouchShell.Base;
using System.Windows;
using System.Windows.Controls;

namespace PelsaFen.Analysis.Shell.Views
{
    [Export(typeof(IViewContent))]
    public class QueryKnowledgeViewModel : Screen, IViewContent
    {
        #region Field

        private int _tabIndex = 0;
        /// <summary>
        /// Notifies on every set, including sets to the current value.
        /// </summary>
        public int TabIndex
        {
            get { return this._tabIndex; }
            set
            {
                this._tabIndex = value;
                NotifyOfPropertyChange(() => this.TabIndex);
            }
        }

        /// <summary>
        /// Decrements without a bounds check, so going back from tab 0 gives -1. GetView must
        /// return a QueryKnowledgeView that contains a TabStage TabControl.
        /// </summary>
        public void GoBack(object sender, RoutedEventArgs e)
        {
            this.TabIndex--;
            ((this.GetView() as QueryKnowledgeView).FindName("TabStage") as TabControl).SelectedIndex = this.TabIndex;
        }
        public void GoNext(object sender, RoutedEventArgs e)
        {
            this.TabIndex++;
            ((this.GetView() as QueryKnowledgeView).FindName("TabStage") as TabControl).SelectedIndex = this.TabIndex;
        }

        /// <summary>
        /// Runs when the user picks a tab, or when GoBack or GoNext changes SelectedIndex. In the
        /// second case it writes the value that was just set.
        /// </summary>
        public void TabSelectChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.TabIndex = (sender as TabControl).SelectedIndex;
        }
        #endregion

        #region IViewAware
        public bool CheckAcess
        {
            get { throw new NotImplementedException(); }
        }
        public string ClassFullName
        {
            get
            {
                return "QueryKnowledgeViewModel";
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region IViewContent

        /// <summary>
        /// Returns a fresh instance, with TabIndex back at 0.
        /// </summary>
        public IViewContent Clone()
        {
            return new QueryKnowledgeViewModel();
        }

        public event EventHandler Disposed;

        public object InitiallyFocusedControl
        {
            get { throw new NotImplementedException(); }
        }

        public bool IsDirty
        {
            get { throw new NotImplementedException(); }
        }

        public bool IsDisposed
        {
            get { throw new NotImplementedException(); }
        }

        public bool Save()
        {
            throw new NotImplementedException();
        }

        public object StateObject
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public void Dispose()
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
