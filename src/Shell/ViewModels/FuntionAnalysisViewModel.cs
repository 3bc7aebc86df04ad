/*
 * Backs the function-analysis screen. It keeps the selected step of the view's "TabStage"
 * TabControl in TabIndex, and it adds nodes and connectors to a diagram model that the view passes
 * in with each click. Component_Click and Connector_Click store the model and a type string in
 * fields before calling addNode or Connect, which read those fields, so they must run first. Tab
 * moves go both ways: GoBack and GoNext push TabIndex into the control, and the control's
 * SelectionChanged comes back through TabSelectChanged.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Divelements.SilverlightTools.Windows;
using TouchShell.Base;
using System.ComponentModel.Composition;
using Syncfusion.Windows.Diagram;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PelsaFen.Analysis.Shell.Controls;

namespace PelsaFen.Analysis.Shell.ViewModels
{
    [Export(typeof(IViewContent))]
    public class FuntionAnalysisViewModel : Screen, IViewContent
    {
        #region Field

        private int _tabIndex = 0;
        /// <summary>
        /// Raises change notification on every set, even when the value is unchanged.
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
        /// Steps back one tab and selects that tab in the view's TabStage control. The index is not
        /// clamped here, so on tab 0 TabIndex becomes -1.
        /// </summary>
        public void GoBack(object sender, RoutedEventArgs e)
        {
            this.TabIndex--;
            ((this.GetView() as Views.FuntionAnalysisView).FindName("TabStage") as TabControl).SelectedIndex = this.TabIndex;
        }
        /// <summary>
        /// Mirrors GoBack one tab forward. When the selection actually changes, setting
        /// SelectedIndex makes the control raise SelectionChanged, which routes back to
        /// TabSelectChanged and writes the same index again.
        /// </summary>
        public void GoNext(object sender, RoutedEventArgs e)
        {
            this.TabIndex++;
            ((this.GetView() as Views.FuntionAnalysisView).FindName("TabStage") as TabControl).SelectedIndex = this.TabIndex;
        }

        /// <summary>
        /// Keeps TabIndex in step when the user picks a tab directly. The sender must be the
        /// TabControl.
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
                // Returns a fixed identifier string, and any assignment throws.
                return "FuntionAnalysisViewModel";
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region IViewContent

        /// <summary>
        /// Returns a fresh instance with TabIndex at 0 and no diagram model. Nothing is copied from
        /// this one.
        /// </summary>
        public IViewContent Clone()
        {
            return new FuntionAnalysisViewModel();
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

        string _componentType;
        /// <summary>
        /// Stores the target model and the component type, then adds one 130 by 80 rectangle node
        /// at a random offset. Random.Next(120, 180) excludes its upper bound, so each offset lies
        /// from 120 to 179.
        /// </summary>
        public void Component_Click(DiagramModel diagramModel, string componentType)
        {
            #region Code：生成Node
            _diagramModel = diagramModel;
            _componentType = componentType;
            Random random = new Random();
            addNode(string.Empty, random.Next(120, 180), random.Next(120, 180), string.Empty, Shapes.Rectangle, 0, 130, 80,"SubtleEffectOrangeStyle");
            #endregion
        }

        DiagramModel _diagramModel;
        DiagramView _diagramView;
        string _connectorType;
        /// <summary>
        /// All three arguments are kept in fields, and _diagramModel must hold the model before
        /// Connect adds to it.
        /// </summary>
        public void Connector_Click(DiagramView diagramView, DiagramModel diagramModel, string connectorType)
        {     
            _diagramView = diagramView;
            _diagramModel = diagramModel;
            _connectorType = connectorType;
            #region Code：连线处理
            //判断是否恰好选择了两个节点
            if (diagramView.SelectionList.OfType<Node>().Count() == 2)
            {
                Brush brush = null;
                // Type "1" gets one stroke color, and any other type string gets the second.
                if (connectorType == "1")
                {
                    brush = new SolidColorBrush(Color.FromArgb(255, 108, 130, 3));
                }
                else
                {
                    brush = new SolidColorBrush(Color.FromArgb(255, 141, 0, 0));
                }
                // The first selected node becomes the head and the second becomes the tail,
                // following SelectionList order.
                Connect(diagramView.SelectionList.OfType<Node>().ToList()[0], diagramView.SelectionList.OfType<Node>().ToList()[1], DecoratorShape.Open, DecoratorShape.OpenArrow, ConnectorType.Architecture, brush);
            }
            else
            {
                System.Windows.MessageBox.Show("必须选择两个节点", "Pro/Innovator 7", MessageBoxButton.OK);
            }
            #endregion
        }
        #region AddNode
        /// <summary>
        /// Builds a node with a fresh Guid whose content is a ComponentControl made from
        /// _componentType, so Component_Click must set that field first. The node is then added to
        /// _diagramModel.Nodes.
        /// </summary>
        Node addNode(string name, double offsetx, double offsety, string content, Shapes shape, int level, double width, double height,string CustomStyle)
        {
            Node node = new Node(Guid.NewGuid());
            
            #region 自定义控件
            ComponentControl custom1 = new ComponentControl(_componentType);
            node.Content = custom1;
            #endregion

            node.OffsetX = offsetx;
            node.OffsetY = offsety;
            node.Width = width;
            node.Height = height;
            node.Shape = shape;
            node.Label = name;
            node.IsLabelEditable = false;
            node.LabelHorizontalAlignment = HorizontalAlignment.Center;
            node.LabelVerticalAlignment = VerticalAlignment.Center;
            this._diagramModel.Nodes.Add(node);
            return node;
        }
        #endregion

        #region Connect
        /// <summary>
        /// Creates a line connector with two state icons and a line icon loaded from relative image
        /// paths. When a brush is given, it colors the line and both decorators with it. The
        /// connector is then added to _diagramModel.Connections.
        /// </summary>
        void Connect(Node headnode, Node tailnode, DecoratorShape headdecorator, DecoratorShape taildecorator, ConnectorType connType,Brush brush)
        {
            LineConnector connector1 = new LineConnector();
            connector1.IsLabelEditable = false;
            #region 加入图片
            BitmapImage image1 = new BitmapImage(new Uri("../../images/settingH.png", UriKind.Relative));
            BitmapImage image2 = new BitmapImage(new Uri("../../images/settingL.png", UriKind.Relative));
            connector1.IconSource = image1;
            connector1.IconChanageSource = image2;
            BitmapImage image3 = new BitmapImage(new Uri("../../images/settingH.png", UriKind.Relative));
            connector1.LineIconSource = image3;
            #endregion
            if (brush != null)
            {
                connector1.LineStyle.Stroke = brush;
            }
            // Head and tail are the two endpoints, so swapping them reverses which end carries
            // which decorator.
            connector1.HeadNode = headnode;
            connector1.TailNode = tailnode;
            connector1.HeadDecoratorShape = headdecorator;
            if (brush != null)
            {
                connector1.HeadDecoratorStyle.Fill = brush;
                connector1.HeadDecoratorStyle.Stroke = brush;
            }
            connector1.TailDecoratorShape = taildecorator;
            if (brush != null)
            {
                connector1.TailDecoratorStyle.Fill = brush;
                connector1.TailDecoratorStyle.Stroke = brush;
            }
            connector1.ConnectorType = connType;
            connector1.TailDecoratorShape = DecoratorShape.OpenArrow;
            _diagramModel.Connections.Add(connector1);
        }
        #endregion
    }
}
