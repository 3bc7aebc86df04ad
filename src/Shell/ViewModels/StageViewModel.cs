/*
 * Holds a tab index and a list of problem scenes for a staged screen exported through MEF as an
 * IViewContent. Loading fills Problemscenes with a new collection, and the three select-all
 * handlers then set IsCheck on those same items from the state of the checkbox that raised the
 * event. Problemscenes is null until Loading has run, so any handler called earlier has nothing to
 * iterate. Unlike SolveQuestionViewModel, this class never reaches into its view; only TabIndex
 * change notifications carry the index to whatever binds to it.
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
    public class StageViewModel : Screen, IViewContent, IDisposable, IViewAware
    {
        #region 属性
        /// <summary>
        /// Tab index with a change notification raised on every assignment, so a bound view sees
        /// each set even if the value repeats.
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

        #region 全选

        /// <summary>
        /// Checks every scene when the box is checked; false or null from IsChecked clears them
        /// all. The sender must be a CheckBox, since the as-cast yields null otherwise and reading
        /// IsChecked then throws.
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
        /// Acts on the same Problemscenes items as CheckALLdesign_list, so ticking this box also
        /// changes what that list shows as checked.
        /// </summary>
        public void CheckALLfunction_list(object sender, EventArgs e)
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
        /// Same effect again: all three select-all handlers share one collection, and the box
        /// clicked last decides every item's IsCheck.
        /// </summary>
        public void CheckALLkeyfactors_list(object sender, EventArgs e)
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
        #endregion

        /// <summary>
        /// 加载数据
        /// </summary>
        public void Loading()
        {
            // Assigning a new collection raises the Problemscenes notification and replaces any
            // items, along with their check marks, that an earlier call loaded.
            Problemscenes = getProblemSceneList();
        }

        #region 假数据
        /// <summary>
        /// Builds a new collection of three default-constructed ProblemSceneModel items each time
        /// it is called.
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

        #region 成员
        public bool CheckAcess
        {
            get { throw new NotImplementedException(); }
        }

        public string ClassFullName
        {
            get
            {
                // Returns the fixed text "AnalysisStageViewModel", which differs from the type
                // name StageViewModel.
                return "AnalysisStageViewModel";
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns a fresh instance with TabIndex 0 and Problemscenes null; no state is copied.
        /// </summary>
        public IViewContent Clone()
        {
            return new StageViewModel();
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
    }
}
