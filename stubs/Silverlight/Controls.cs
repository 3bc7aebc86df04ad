// Stand-in for Silverlight 5's System.Windows.Controls (with the SDK's TabControl and DataGrid): the members
// that the module, its XAML and the tests' user actions use. No templates, no layout.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public enum Orientation { Vertical, Horizontal }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(IList removedItems, IList addedItems)
        {
            RemovedItems = removedItems;
            AddedItems = addedItems;
        }

        public IList RemovedItems { get; }

        public IList AddedItems { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>A collection whose owner becomes the parent of each element added.</summary>
    public class PresentationFrameworkCollection<T> : Collection<T>
    {
        private readonly FrameworkElement owner;

        internal PresentationFrameworkCollection(FrameworkElement owner) { this.owner = owner; }

        /// <summary>
        /// An element that already has a parent just gets its Parent moved here, and a removed
        /// element keeps its Parent. Silverlight throws on the first and clears the parent on the
        /// second.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            owner.Adopt(item);
        }
    }

    public class Control : FrameworkElement { }

    public class ContentControl : Control
    {
        private object content;

        public object Content
        {
            get { return content; }
            set
            {
                content = value;
                Adopt(value);
            }
        }

        internal override IEnumerable<object> LogicalChildren() { return new[] { content }; }
    }

    public class UserControl : ContentControl { }

    /// <summary>
    /// OnClick is public here so that code can play a click; in Silverlight it is protected, and
    /// only the button's own input handling calls it.
    /// </summary>
    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        // The user clicks.
        public virtual void OnClick() { Application.Raise(() => Click?.Invoke(this, new RoutedEventArgs())); }
    }

    public class CheckBox : Button
    {
        public bool? IsChecked { get; set; } = false;

        // The user's click checks or clears the box, then raises Click.
        public override void OnClick()
        {
            IsChecked = IsChecked != true;
            base.OnClick();
        }
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = string.Empty;
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = string.Empty;
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    public class Border : FrameworkElement
    {
        private UIElement child;

        public Brush BorderBrush { get; set; }

        public UIElement Child
        {
            get { return child; }
            set
            {
                child = value;
                Adopt(value);
            }
        }

        internal override IEnumerable<object> LogicalChildren() { return new[] { child }; }
    }

    public class Panel : FrameworkElement
    {
        public Panel() { Children = new PresentationFrameworkCollection<UIElement>(this); }

        public PresentationFrameworkCollection<UIElement> Children { get; }

        public Brush Background { get; set; }

        internal override IEnumerable<object> LogicalChildren() { return Children; }
    }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    public class RowDefinition
    {
        public string Height { get; set; }
    }

    public class ColumnDefinition
    {
        public string Width { get; set; }
    }

    public class Grid : Panel
    {
        public Grid()
        {
            RowDefinitions = new PresentationFrameworkCollection<RowDefinition>(this);
            ColumnDefinitions = new PresentationFrameworkCollection<ColumnDefinition>(this);
        }

        public PresentationFrameworkCollection<RowDefinition> RowDefinitions { get; }

        public PresentationFrameworkCollection<ColumnDefinition> ColumnDefinitions { get; }

        public static void SetRow(UIElement element, int value) { element.AttachedValues["Grid.Row"] = value; }

        public static void SetColumn(UIElement element, int value) { element.AttachedValues["Grid.Column"] = value; }
    }

    public class ItemsControl : Control
    {
        public ItemsControl() { Items = new PresentationFrameworkCollection<object>(this); }

        public PresentationFrameworkCollection<object> Items { get; }

        internal override IEnumerable<object> LogicalChildren() { return Items; }
    }

    public class TabItem : ContentControl { }

    public class TabControl : ItemsControl
    {
        private int selectedIndex;

        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>The first tab starts selected; a change, by the user or the code, raises SelectionChanged.</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex)
                {
                    return;
                }
                object removed = selectedIndex >= 0 && selectedIndex < Items.Count ? Items[selectedIndex] : null;
                selectedIndex = value;
                object added = value >= 0 && value < Items.Count ? Items[value] : null;
                Application.Raise(() => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(new[] { removed }, new[] { added })));
            }
        }
    }

    public class DataGrid : Control
    {
        /// <summary>
        /// This only holds the sequence. Silverlight's DataGrid builds a row for each item and
        /// follows changes to the collection; here neither happens.
        /// </summary>
        public IEnumerable ItemsSource { get; set; }
    }
}
