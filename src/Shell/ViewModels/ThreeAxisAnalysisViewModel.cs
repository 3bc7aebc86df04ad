/*
 * Exports a three-axis analysis screen as IViewContent. Apart from the fixed ClassFullName and
 * Clone, it carries no state, and it raises its own PropertyChanged event through
 * NotifyPropertyChanged.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;

using Divelements.SilverlightTools;
using Divelements.SilverlightTools.Windows;

using PelsaFen.Analysis.Shell.ViewModels;
using TouchShell.Base;

namespace PelsaFen.Analysis.Shell.ViewModels
{
    [Export(typeof(IViewContent))]
    public class ThreeAxisAnalysisViewModel : Screen, IViewContent, INotifyPropertyChanged
    {
        #region INotifyPropertyChanged成员
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name only when at least one handler is attached,
        /// since invoking a null event would throw.
        /// </summary>
        public void NotifyPropertyChanged(string PropertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(PropertyName));
            }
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
                // Returns a fixed identifier string, and any assignment through the setter throws.
                return "ThreeAxisAnalysisViewModel";
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region IViewContent

        /// <summary>
        /// Returns a new instance. Handlers attached to this instance's events are not carried
        /// over.
        /// </summary>
        public IViewContent Clone()
        {
            return new ThreeAxisAnalysisViewModel();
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
