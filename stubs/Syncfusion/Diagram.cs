// Stand-in for Syncfusion's diagram control (Syncfusion.Windows.Diagram, a commercial library): the members
// the module uses. It holds the nodes, the connections and the user's selection; it draws nothing.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Syncfusion.Windows.Diagram
{
    public enum Shapes { Rectangle }

    public enum DecoratorShape { Open, OpenArrow }

    public enum ConnectorType { Architecture }

    public class DiagramControl : Control
    {
        public DiagramModel Model { get; set; }

        public DiagramView View { get; set; }
    }

    public class DiagramModel
    {
        public ObservableCollection<Node> Nodes { get; } = new ObservableCollection<Node>();

        public ObservableCollection<LineConnector> Connections { get; } = new ObservableCollection<LineConnector>();
    }

    /// <summary>
    /// Nothing here adds to SelectionList. In Syncfusion's control the user's selection fills it;
    /// here it changes only when code adds or removes items.
    /// </summary>
    public class DiagramView
    {
        /// <summary>What the user selected, in the order selected.</summary>
        public ObservableCollection<object> SelectionList { get; } = new ObservableCollection<object>();
    }

    public class Node
    {
        public Node(Guid id) { ID = id; }

        public Guid ID { get; }

        public object Content { get; set; }

        public double OffsetX { get; set; }

        public double OffsetY { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public Shapes Shape { get; set; }

        public string Label { get; set; }

        public bool IsLabelEditable { get; set; }

        public HorizontalAlignment LabelHorizontalAlignment { get; set; }

        public VerticalAlignment LabelVerticalAlignment { get; set; }
    }

    public class LineStyle
    {
        public Brush Stroke { get; set; }
    }

    public class DecoratorStyle
    {
        public Brush Fill { get; set; }

        public Brush Stroke { get; set; }
    }

    public class LineConnector
    {
        public bool IsLabelEditable { get; set; }

        public ImageSource IconSource { get; set; }

        public ImageSource IconChanageSource { get; set; }

        public ImageSource LineIconSource { get; set; }

        public LineStyle LineStyle { get; } = new LineStyle();

        public Node HeadNode { get; set; }

        public Node TailNode { get; set; }

        public DecoratorShape HeadDecoratorShape { get; set; }

        public DecoratorShape TailDecoratorShape { get; set; }

        public DecoratorStyle HeadDecoratorStyle { get; } = new DecoratorStyle();

        public DecoratorStyle TailDecoratorStyle { get; } = new DecoratorStyle();

        public ConnectorType ConnectorType { get; set; }
    }
}
