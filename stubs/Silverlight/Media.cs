// Stand-in for Silverlight 5's System.Windows.Media, .Media.Imaging, .Input and .Data: the members that the
// module and its XAML use. Brushes and images hold their values; nothing is drawn or loaded.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.ComponentModel;

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b) { return new Color { A = a, R = r, G = g, B = b }; }
    }

    public static class Colors
    {
        public static Color Transparent { get { return Color.FromArgb(0, 255, 255, 255); } }
    }

    public abstract class Brush : DependencyObject { }

    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) { Color = color; }

        public Color Color { get; set; }
    }

    public sealed class ImageBrush : Brush
    {
        public ImageSource ImageSource { get; set; }
    }

    public abstract class ImageSource : DependencyObject { }

    public static class VisualTreeHelper
    {
        public static int GetChildrenCount(DependencyObject reference) { return Children(reference).Count; }

        public static DependencyObject GetChild(DependencyObject reference, int childIndex) { return Children(reference)[childIndex]; }

        /// <summary>
        /// The children come from the logical tree (content, child, panel children and items),
        /// because nothing here has a template. Silverlight's visual tree also holds each
        /// template's parts, so counts and indexes differ from it.
        /// </summary>
        private static List<DependencyObject> Children(DependencyObject reference)
        {
            return (reference as FrameworkElement)?.LogicalChildren().OfType<DependencyObject>().ToList() ?? new List<DependencyObject>();
        }
    }
}

namespace System.Windows.Media.Imaging
{
    public sealed class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }

        public Uri UriSource { get; set; }
    }
}

namespace System.Windows.Input
{
    public class MouseEventArgs : RoutedEventArgs { }

    public class MouseButtonEventArgs : MouseEventArgs { }

    public delegate void MouseEventHandler(object sender, MouseEventArgs e);

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public class Binding
    {
        public string Path { get; set; }

        public IValueConverter Converter { get; set; }

        public object ConverterParameter { get; set; }
    }

    /// <summary>
    /// One way, from the target's DataContext: applied when a DataContext is set and when the source
    /// raises PropertyChanged for the path. A value that the property cannot take leaves its default.
    /// </summary>
    internal sealed class BindingExpression
    {
        private readonly FrameworkElement target;
        private readonly PropertyInfo property;
        private readonly Binding binding;
        private object source;

        internal BindingExpression(FrameworkElement target, PropertyInfo property, Binding binding)
        {
            this.target = target;
            this.property = property;
            this.binding = binding;
        }

        internal void Update()
        {
            object context = target.DataContext;
            if (!ReferenceEquals(context, source))
            {
                if (source is INotifyPropertyChanged old)
                {
                    old.PropertyChanged -= OnSourceChanged;
                }
                source = context;
                if (source is INotifyPropertyChanged notifying)
                {
                    notifying.PropertyChanged += OnSourceChanged;
                }
            }
            if (context == null)
            {
                return;
            }
            Type type = property.PropertyType;
            // The path names one property of the context's runtime type. A dotted path finds
            // nothing here and gives null, whereas Silverlight follows each step of the path.
            object value = context.GetType().GetProperty(binding.Path)?.GetValue(context);
            if (binding.Converter != null)
            {
                value = binding.Converter.Convert(value, type, binding.ConverterParameter, CultureInfo.CurrentCulture);
            }
            bool fits = value == null ? !type.IsValueType : type.IsInstanceOfType(value);
            property.SetValue(target, fits ? value : (type.IsValueType ? Activator.CreateInstance(type) : null));
        }

        private void OnSourceChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == binding.Path)
            {
                Update();
            }
        }
    }
}
