// Stand-in for TouchShell.Base, the base library of the shell that loads this module: the screen base
// class, the interfaces the module's screens implement, FindChild, and the shell's step that opens a screen.
using System;
using System.Windows;
using System.Windows.Media;

namespace TouchShell.Base
{
    /// <summary>A screen; change notice and GetView/AttachView come from Caliburn.Micro.</summary>
    public class Screen : Caliburn.Micro.Screen { }

    public interface IViewAware
    {
        bool CheckAcess { get; }

        string ClassFullName { get; set; }
    }

    public interface IViewContent : IViewAware, IDisposable
    {
        IViewContent Clone();

        event EventHandler Disposed;

        object InitiallyFocusedControl { get; }

        bool IsDirty { get; }

        bool IsDisposed { get; }

        bool Save();

        object StateObject { get; set; }
    }

    public static class DependencyObjectExtensions
    {
        /// <summary>The first element of type T below the parent, depth first.</summary>
        public static T FindChild<T>(this DependencyObject parent) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                T found = child as T ?? child.FindChild<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }

    /// <summary>The shell's part: opens a screen.</summary>
    public static class ScreenHost
    {
        /// <summary>
        /// Makes the view by name (…ViewModels.XViewModel → …Views.XView), sets its DataContext, attaches it
        /// to the view model and shows it.
        /// </summary>
        public static FrameworkElement Open(object viewModel)
        {
            string name = viewModel.GetType().FullName.Replace(".ViewModels.", ".Views.");
            Type viewType = viewModel.GetType().Assembly.GetType(name.Substring(0, name.Length - "Model".Length), true);
            var view = (FrameworkElement)Activator.CreateInstance(viewType);
            view.DataContext = viewModel;
            ((Caliburn.Micro.IViewAware)viewModel).AttachView(view, null);
            view.OnLoaded();
            return view;
        }
    }
}
