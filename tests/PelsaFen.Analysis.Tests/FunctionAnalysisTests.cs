/*
 * Drives the function-analysis screen through its buttons and through a component's own controls.
 * Host opens it the way the shell would, so App is started before the view is made, bound and
 * attached. The first test builds three nodes, joins two of them with connectors and checks the
 * guard that needs exactly two selected nodes. The second test follows one component as it moves
 * between editing and display. Controls are reached by their XAML names, and events are raised
 * with the On… helpers.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PelsaFen.Analysis.Shell.Controls;
using PelsaFen.Analysis.Shell.ViewModels;
using Syncfusion.Windows.Diagram;
using Xunit;

namespace PelsaFen.Analysis.Tests
{
    public class FunctionAnalysisTests
    {
        /// <summary>
        /// Reads the color of a brush. Any brush that is not a SolidColorBrush, such as the
        /// ImageBrush set on hover, makes the cast throw rather than fail the assert.
        /// </summary>
        private static Color ColorOf(Brush brush)
        {
            return ((SolidColorBrush)brush).Color;
        }

        [Fact]
        public void ComponentsAddNodesAndAConnectorJoinsExactlyTwo()
        {
            FrameworkElement view = Host.Open(new FuntionAnalysisViewModel());
            var model = view.Find<DiagramModel>("DiagramModel");
            var selection = view.Find<DiagramView>("diagramView").SelectionList;
            // Each button is clicked once, in this order, so Nodes[0..2] are the super, plain and
            // sub component. The three colors below are matched to them by position.
            foreach (string name in new[] { "btnSuperComponent", "btnComponent", "btnSubComponent" })
            {
                view.Find<Button>(name).OnClick();
            }
            Assert.Equal(
                new[] { Color.FromArgb(255, 182, 215, 79), Color.FromArgb(255, 119, 192, 237), Color.FromArgb(255, 248, 182, 77) },
                model.Nodes.Select(node => ColorOf(((ComponentControl)node.Content).Find<Border>("borderType").BorderBrush)));
            // Every new node lands with both offsets from 120 up to but not including 180, not at
            // one fixed point.
            Assert.All(model.Nodes, node => Assert.True(node.OffsetX >= 120 && node.OffsetX < 180 && node.OffsetY >= 120 && node.OffsetY < 180));

            // Selection order decides direction: the node selected first becomes the head. So
            // Nodes[1] is the head and Nodes[0] the tail of both connectors made below.
            selection.Add(model.Nodes[1]);
            selection.Add(model.Nodes[0]);
            view.Find<Button>("btnUsefulConnector").OnClick();
            view.Find<Button>("btnHarmfulConnector").OnClick();
            LineConnector useful = model.Connections[0];
            Assert.Equal((model.Nodes[1], model.Nodes[0]), (useful.HeadNode, useful.TailNode));
            Assert.Equal((DecoratorShape.Open, DecoratorShape.OpenArrow), (useful.HeadDecoratorShape, useful.TailDecoratorShape));
            Assert.Equal(Color.FromArgb(255, 108, 130, 3), ColorOf(useful.LineStyle.Stroke));
            Assert.Equal(Color.FromArgb(255, 141, 0, 0), ColorOf(model.Connections[1].LineStyle.Stroke));

            // With one node left selected, the connector button only writes the module's message
            // to the console. The output is captured, and the connection count must stay at 2.
            selection.RemoveAt(0);
            var (output, _) = Host.Capture(() => view.Find<Button>("btnUsefulConnector").OnClick());
            Assert.Contains("必须选择两个节点", output);
            Assert.Equal(2, model.Connections.Count);

            var button = view.Find<Button>("btnComponent");
            // Hovering swaps the button panel's background to an ImageBrush, and leaving restores
            // a transparent solid brush.
            button.OnMouseEnter();
            Assert.EndsWith("choose_mouse_move.png", ((BitmapImage)((ImageBrush)((StackPanel)button.Content).Background).ImageSource).UriSource.OriginalString);
            button.OnMouseLeave();
            Assert.Equal(Colors.Transparent, ColorOf(((StackPanel)button.Content).Background));
        }

        [Fact]
        public void AComponentEditsAndShowsItsText()
        {
            FrameworkElement view = Host.Open(new FuntionAnalysisViewModel());
            view.Find<Button>("btnSuperComponent").OnClick();
            var component = (ComponentControl)view.Find<DiagramModel>("DiagramModel").Nodes[0].Content;
            var box = component.Find<TextBox>("txtInfo");
            var block = component.Find<TextBlock>("txtBlockInfo");
            var image = component.Find<Image>("imgSetting");
            string Source() => ((BitmapImage)image.Source).UriSource.OriginalString;
            // A new component starts in edit mode, with the text box shown and the text block
            // collapsed.
            Assert.Equal((Visibility.Visible, Visibility.Collapsed), (box.Visibility, block.Visibility));

            box.Text = "pump";
            // Losing focus copies the text into the block and switches to display. A click on the
            // block switches back with the text kept.
            box.OnLostFocus();
            Assert.Equal((Visibility.Collapsed, Visibility.Visible, "pump"), (box.Visibility, block.Visibility, block.Text));

            block.OnMouseLeftButtonDown();
            Assert.Equal((Visibility.Visible, Visibility.Collapsed, "pump"), (box.Visibility, block.Visibility, box.Text));

            // The settings image starts on settingH.png and toggles to settingL.png and back with
            // hover.
            Assert.EndsWith("settingH.png", Source());
            image.OnMouseEnter();
            Assert.EndsWith("settingL.png", Source());
            image.OnMouseLeave();
            Assert.EndsWith("settingH.png", Source());
        }
    }
}
