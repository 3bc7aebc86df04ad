// Stand-in for the Silverlight plug-in's XAML loading (Application.LoadComponent): builds the tree of an
// embedded .xaml onto its component, with x:Name, x:Key, attached properties, event handlers,
// {StaticResource} and {Binding}.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>Above zero while XAML loads: no event is raised then.</summary>
        internal static int Loading;

        /// <summary>Loads "/Assembly;component/path" onto the component.</summary>
        internal static void Load(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(new[] { ";component/" }, StringSplitOptions.None);
            XElement root;
            using (Stream stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]))
            {
                root = XElement.Load(stream);
            }
            var names = new Dictionary<string, object>();
            if (component is FrameworkElement element)
            {
                element.NameScope = names;
            }
            Loading++;
            try
            {
                Fill(component, root, component, names);
            }
            finally
            {
                Loading--;
            }
        }

        private static void Fill(object target, XElement element, object component, Dictionary<string, object> names)
        {
            Type type = target.GetType();
            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                string name = attribute.Name.LocalName;
                int dot = name.IndexOf('.');
                if (attribute.Name.Namespace == X)
                {
                    if (name == "Name")
                    {
                        names[attribute.Value] = target;
                        type.GetProperty("Name")?.SetValue(target, attribute.Value);
                    }
                }
                else if (dot > 0)
                {
                    MethodInfo setter = Resolve(element.GetDefaultNamespace().NamespaceName, name.Substring(0, dot), component).GetMethod("Set" + name.Substring(dot + 1));
                    setter.Invoke(null, new[] { target, FromString(attribute.Value, setter.GetParameters()[1].ParameterType) });
                }
                else if (type.GetEvent(name) is EventInfo handled)
                {
                    handled.AddEventHandler(target, Delegate.CreateDelegate(handled.EventHandlerType, component, attribute.Value));
                }
                else
                {
                    // An unknown attribute throws InvalidOperationException here, whereas
                    // Silverlight throws XamlParseException.
                    PropertyInfo property = type.GetProperty(name) ?? throw new InvalidOperationException(type.Name + " has no property " + name);
                    object value = attribute.Value.StartsWith("{") ? Extension(attribute.Value, target) : FromString(attribute.Value, property.PropertyType);
                    if (value is Binding binding)
                    {
                        ((FrameworkElement)target).Bindings.Add(new BindingExpression((FrameworkElement)target, property, binding));
                    }
                    else
                    {
                        property.SetValue(target, value);
                    }
                }
            }
            foreach (XElement child in element.Elements())
            {
                string name = child.Name.LocalName;
                int dot = name.IndexOf('.');
                if (dot > 0)
                {
                    PropertyInfo property = type.GetProperty(name.Substring(dot + 1));
                    foreach (XElement item in child.Elements())
                    {
                        Add(target, property, Create(item, target, component, names), (string)item.Attribute(X + "Key"));
                    }
                }
                else
                {
                    // The content property is the first of these names that the type has, not the
                    // one named by its ContentProperty attribute as in Silverlight.
                    PropertyInfo content = new[] { "Content", "Child", "Children", "Items" }.Select(type.GetProperty).First(p => p != null);
                    Add(target, content, Create(child, target, component, names), null);
                }
            }
        }

        private static object Create(XElement element, object parent, object component, Dictionary<string, object> names)
        {
            object created = Activator.CreateInstance(Resolve(element.Name.NamespaceName, element.Name.LocalName, component));
            if (created is FrameworkElement child)
            {
                // Set now, so that {StaticResource} finds the parents' resources while the element loads.
                child.Parent = parent as DependencyObject;
            }
            Fill(created, element, component, names);
            return created;
        }

        /// <summary>Adds to a dictionary or a read-only collection; sets any other property.</summary>
        private static void Add(object target, PropertyInfo property, object value, string key)
        {
            object current = property.GetValue(target);
            if (current is IDictionary dictionary)
            {
                dictionary.Add(key, value);
            }
            else if (current is IList list && !property.CanWrite)
            {
                list.Add(value);
            }
            else
            {
                property.SetValue(target, value);
            }
        }

        /// <summary>presentation and sdk → System.Windows.Controls; clr-namespace:N → N, in the module or the stand-ins.</summary>
        private static Type Resolve(string xmlns, string name, object component)
        {
            // Every namespace that is not clr-namespace maps to System.Windows.Controls alone. An
            // element such as SolidColorBrush in the default namespace is therefore not found and
            // throws, though Silverlight finds it in System.Windows.Media.
            string full = (xmlns.StartsWith("clr-namespace:") ? xmlns.Substring(14).Split(';')[0] : "System.Windows.Controls") + "." + name;
            return component.GetType().Assembly.GetType(full) ?? typeof(XamlLoader).Assembly.GetType(full, true);
        }

        private static object FromString(string text, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum)
            {
                return Enum.Parse(type, text);
            }
            if (type == typeof(ImageSource))
            {
                return new BitmapImage(new Uri(text, UriKind.Relative));
            }
            // Text is converted plainly, with no type converters. A value such as Auto for a
            // double throws FormatException here, where Silverlight reads it as NaN.
            return type == typeof(object) ? text : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        /// <summary>{StaticResource key} gives the resource; {Binding Path, Converter=…, ConverterParameter=…} a Binding.</summary>
        private static object Extension(string text, object target)
        {
            string body = text.Substring(1, text.Length - 2).Trim();
            int space = body.IndexOf(' ');
            var arguments = new List<string>();
            int depth = 0, start = space + 1;
            for (int i = start; i <= body.Length; i++)
            {
                if (i == body.Length || (body[i] == ',' && depth == 0))
                {
                    arguments.Add(body.Substring(start, i - start).Trim());
                    start = i + 1;
                }
                else
                {
                    depth += body[i] == '{' ? 1 : body[i] == '}' ? -1 : 0;
                }
            }
            if (body.Substring(0, space) == "StaticResource")
            {
                return FindResource(target, arguments[0]);
            }
            var binding = new Binding();
            foreach (string argument in arguments)
            {
                int equals = argument.IndexOf('=');
                string value = argument.Substring(equals + 1);
                switch (equals < 0 ? "Path" : argument.Substring(0, equals).Trim())
                {
                    case "Path": binding.Path = value; break;
                    case "Converter": binding.Converter = (IValueConverter)Extension(value, target); break;
                    case "ConverterParameter": binding.ConverterParameter = value; break;
                    // Other settings, such as Mode or ElementName, throw here; Silverlight accepts
                    // them.
                    default: throw new InvalidOperationException("Binding has no " + argument);
                }
            }
            return binding;
        }

        /// <summary>The resources up the parents, then the application's.</summary>
        private static object FindResource(object target, string key)
        {
            for (FrameworkElement e = target as FrameworkElement; e != null; e = e.Parent as FrameworkElement)
            {
                if (e.Resources.TryGetValue(key, out object found))
                {
                    return found;
                }
            }
            return Application.Current.Resources[key];
        }
    }
}
