// Stand-in for the Silverlight 5 plug-in's System.Windows: the members that the module, the start and
// the tests' user actions use. Plain CLR properties and events, no layout and no drawing.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Interop;
using System.Windows.Threading;

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }

    public enum HorizontalAlignment { Left, Center, Right, Stretch }

    public enum VerticalAlignment { Top, Center, Bottom, Stretch }

    public enum MessageBoxButton { OK, OKCancel }

    public enum MessageBoxResult { None, OK, Cancel }

    public class RoutedEventArgs : EventArgs { }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class StartupEventArgs : EventArgs { }

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            ExceptionObject = ex;
            Handled = handled;
        }

        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class ResourceDictionary : Dictionary<object, object> { }

    public class DependencyObject
    {
        /// <summary>
        /// Attached values such as Grid.Row are kept under their text name, with no getters and no
        /// change notice, unlike Silverlight's dependency property store.
        /// </summary>
        internal readonly Dictionary<string, object> AttachedValues = new Dictionary<string, object>();
    }

    public class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }

        public event Input.MouseEventHandler MouseEnter;
        public event Input.MouseEventHandler MouseLeave;
        public event Input.MouseButtonEventHandler MouseLeftButtonDown;
        public event RoutedEventHandler LostFocus;

        // The user, as the start and the tests play it.
        public void OnMouseEnter() { Application.Raise(() => MouseEnter?.Invoke(this, new Input.MouseEventArgs())); }

        public void OnMouseLeave() { Application.Raise(() => MouseLeave?.Invoke(this, new Input.MouseEventArgs())); }

        public void OnMouseLeftButtonDown() { Application.Raise(() => MouseLeftButtonDown?.Invoke(this, new Input.MouseButtonEventArgs())); }

        public void OnLostFocus() { Application.Raise(() => LostFocus?.Invoke(this, new RoutedEventArgs())); }
    }

    public class FrameworkElement : UIElement
    {
        private object dataContext;
        private bool hasDataContext;
        internal Dictionary<string, object> NameScope;
        internal readonly List<Data.BindingExpression> Bindings = new List<Data.BindingExpression>();

        public string Name { get; set; }

        public object Tag { get; set; }

        public double Width { get; set; } = double.NaN;

        public double Height { get; set; } = double.NaN;

        public HorizontalAlignment HorizontalAlignment { get; set; }

        public VerticalAlignment VerticalAlignment { get; set; }

        public DependencyObject Parent { get; internal set; }

        public ResourceDictionary Resources { get; } = new ResourceDictionary();

        public event RoutedEventHandler Loaded;

        public event RoutedEventHandler Unloaded;

        /// <summary>Inherited from the parents until set here; setting it applies the bindings below again.</summary>
        public object DataContext
        {
            get { return hasDataContext ? dataContext : (Parent as FrameworkElement)?.DataContext; }
            set
            {
                dataContext = value;
                hasDataContext = true;
                UpdateBindings();
            }
        }

        internal void UpdateBindings()
        {
            foreach (Data.BindingExpression binding in Bindings)
            {
                binding.Update();
            }
            foreach (FrameworkElement child in LogicalChildren().OfType<FrameworkElement>())
            {
                child.UpdateBindings();
            }
        }

        internal virtual IEnumerable<object> LogicalChildren() { return Enumerable.Empty<object>(); }

        /// <summary>
        /// This only sets Parent; the child's bindings are not applied again. An element added
        /// after an ancestor's DataContext was set keeps its values until some DataContext is set
        /// again, whereas Silverlight updates them as the element joins the tree.
        /// </summary>
        internal void Adopt(object child)
        {
            if (child is FrameworkElement element)
            {
                element.Parent = this;
            }
        }

        public object FindName(string name)
        {
            for (FrameworkElement e = this; e != null; e = e.Parent as FrameworkElement)
            {
                if (e.NameScope != null && e.NameScope.TryGetValue(name, out object found))
                {
                    return found;
                }
            }
            return null;
        }

        // The shell shows the element.
        public void OnLoaded() { Application.Raise(() => Loaded?.Invoke(this, new RoutedEventArgs())); }

        // The shell takes the element out of the tree.
        public void OnUnloaded() { Application.Raise(() => Unloaded?.Invoke(this, new RoutedEventArgs())); }
    }

    public class Application
    {
        public Application() { Current = this; }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public ResourceDictionary Resources { get; } = new ResourceDictionary();

        public SilverlightHost Host { get; } = new SilverlightHost();

        public event StartupEventHandler Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static void LoadComponent(object component, Uri resourceLocator) { XamlLoader.Load(component, resourceLocator); }

        // The plug-in starts the application.
        public void OnStartup() { Raise(() => Startup?.Invoke(this, new StartupEventArgs())); }

        /// <summary>
        /// Runs an event's handlers; an exception that escapes them goes to UnhandledException and is
        /// thrown on unless that marks it handled. No event is raised while XAML loads.
        /// </summary>
        internal static void Raise(Action handlers)
        {
            // Events raised while XAML loads are dropped here. In Silverlight, a property set from
            // XAML can raise its change event during loading.
            if (XamlLoader.Loading > 0)
            {
                return;
            }
            try
            {
                handlers();
            }
            catch (Exception ex)
            {
                var args = new ApplicationUnhandledExceptionEventArgs(ex, false);
                Current?.UnhandledException?.Invoke(Current, args);
                if (!args.Handled)
                {
                    throw;
                }
            }
        }
    }

    public class Deployment : DependencyObject
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    /// <summary>Writes caption and text to standard output and answers OK.</summary>
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Console.WriteLine(caption + ": " + messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}

namespace System.Windows.Threading
{
    /// <summary>Runs the action at once.</summary>
    public class Dispatcher
    {
        /// <summary>
        /// Silverlight queues the action for the UI thread and returns first; here the action has
        /// already run by the time BeginInvoke returns.
        /// </summary>
        public void BeginInvoke(Action a) { a(); }
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Content Content { get; } = new Content();
    }

    /// <summary>The host area; the host sets its size and raises Resized.</summary>
    public class Content
    {
        /// <summary>
        /// Both sizes are settable here so that the host can size the area; in Silverlight they are
        /// read-only.
        /// </summary>
        public double ActualWidth { get; set; }

        public double ActualHeight { get; set; }

        public event EventHandler Resized;

        public void OnResized() { Application.Raise(() => Resized?.Invoke(this, EventArgs.Empty)); }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    /// <summary>Writes each script to standard error, as the browser's error console shows it.</summary>
    public class HtmlWindow
    {
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}
