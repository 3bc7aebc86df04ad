/*
 * Drives a tabbed screen exported through MEF as an IViewContent and holds a list of problem
 * scenes with select-all checking. TabIndex mirrors the selected tab of the TabStage control in
 * SolveQuestionView: GoBack and GoNext change the index and push it into the control, and
 * TabSelectChanged copies the control's index back when the user picks a tab. Problemscenes stays
 * null until Loading runs, which the view's Loaded handler does, so the select-all handler relies
 * on that call coming first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using PelsaFen.Analysis.Shell.Views;
using TouchShell.Base;
using System.ComponentModel.Composition;
using PelsaFen.Model;
using System.Collections.ObjectModel;

namespace PelsaFen.Analysis.Shell.ViewModels
{
    [Export(typeof(IViewContent))]
    public class SolveQuestionViewModel : Screen, IViewContent, IDisposable, IViewAware
    {
        #region 属性
        /// <summary>
        /// Zero-based tab index; the setter raises a change notification on every assignment, even
        /// when the value is unchanged.
        /// </summary>
        private int _tabIndex;
        public int TabIndex
        {

            get { return _tabIndex; }
            set
            {

                _tabIndex = value;

                 
                NotifyOfPropertyChange(() => TabIndex);
            }
        }
 

        private ObservableCollection<ProblemSceneModel> _problemscene; 
        public ObservableCollection<ProblemSceneModel> Problemscenes
        {

            get { return _problemscene; }
            set { _problemscene = value; NotifyOfPropertyChange(() => Problemscenes); }
        }

        #endregion


        /// <summary>
        /// No bound check is made, so from index 0 this assigns -1 before the TabControl sees it;
        /// when the selection does change, the view's SelectionChanged handler calls
        /// TabSelectChanged, which writes back the index the control actually holds.
        /// </summary>
        public void GoBack(object sender, RoutedEventArgs e)
        {
            TabIndex -= 1;
            ((this.GetView() as SolveQuestionView).FindName("TabStage") as TabControl).SelectedIndex = TabIndex;
        }

        public void GoNext(object sender, RoutedEventArgs e)
        {
            TabIndex += 1;
            ((this.GetView() as SolveQuestionView).FindName("TabStage") as TabControl).SelectedIndex = TabIndex;
        }

        /// <summary>
        /// Keeps TabIndex in step when the user picks a tab directly, so the next GoBack or GoNext
        /// counts from the tab on screen.
        /// </summary>
        public void TabSelectChanged(object sender, SelectionChangedEventArgs e)
        {
            TabIndex = (sender as TabControl).SelectedIndex;
        }


        #region 成员
        public bool CheckAcess
        {
            get { throw new NotImplementedException(); }
        }

        public string ClassFullName
        {
            get
            {
                return "SolveQuestionViewModel";
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns a fresh instance with TabIndex 0 and Problemscenes null; nothing is copied from
        /// this one.
        /// </summary>
        public IViewContent Clone()
        {
            return new SolveQuestionViewModel();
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
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        #endregion

        #region IDisposable 成员

        public void Dispose()
        {
            throw new NotImplementedException();
        }

        #endregion


        /// <summary>
        /// Sets IsCheck on every scene to match the select-all box; IsChecked false or null both
        /// clear all items. Problemscenes must already be loaded, since it is null before Loading.
        /// </summary>
        public void CheckALLdesign_list(object sender, EventArgs e)
        {
            CheckBox btn = sender as CheckBox;

            if (btn.IsChecked == true)
            {
                foreach (ProblemSceneModel item in Problemscenes)
                {
                    item.IsCheck = true;
                }
            }
            else
            {
                foreach (ProblemSceneModel item in Problemscenes)
                {
                    item.IsCheck = false;
                }
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void Loading()
        {
            // Replacing the whole collection raises the Problemscenes notification, so bound lists
            // switch to the new items and earlier check marks are dropped.
            Problemscenes = getProblemSceneList();
        }

        #region 假数据
        /// <summary>
        /// Builds a new collection of three default-constructed ProblemSceneModel items on each
        /// call.
        /// </summary>
        public ObservableCollection<ProblemSceneModel> getProblemSceneList()
        {
            ObservableCollection<ProblemSceneModel> infos = new ObservableCollection<ProblemSceneModel>();

            infos.Add(new ProblemSceneModel());
            infos.Add(new ProblemSceneModel());
            infos.Add(new ProblemSceneModel());

            return infos;
        }
        #endregion
    }
}
