/*
 * Checks that zoom and pan change only how the drawing is shown. Pointer positions are mapped back
 * to drawing coordinates before node placement and hit tests, while node rectangles stay in
 * drawing units.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Boolean_Prototype.Tests
{
    public class ViewTests
    {
        [Fact]
        public void ClicksAfterZoomLandOnTheNodeUnderThePointer()
        {
            Window w = new Window();
            w.Click("zoomInToolStripButton");
            BoolNode node = w.AddNode(200, 200);
            // One zoom-in step gives a scale of 1.25, so the click at 200,200 maps to 200 / 1.25 =
            // 160 in drawing units.
            Assert.Equal(new Point(160, 160), node.Rectangle.Location);

            // Drawn 1.25 times larger, the node covers 200..293 on screen.
            w.Click("pointerToolStripButton");
            // 285 maps back to 228, which lies inside the node's span from 160 to about 234.
            w.Mouse("MouseDown", 285, 285);
            w.Mouse("MouseUp", 285, 285);
            Assert.Same(node, w.DrawArea.getSelected());
        }

        [Fact]
        public void PanDragMovesTheViewByTheDrag()
        {
            Window w = new Window();
            BoolNode node = w.AddNode(100, 100);
            w.Click("pointerToolStripButton");
            w.Click("panToolStripButton");

            w.Mouse("MouseDown", 400, 300);
            w.Mouse("MouseMove", 420, 315);
            w.Mouse("MouseMove", 440, 330);
            w.Mouse("MouseUp", 440, 330);

            // The pan equals the whole drag, 40,30, summed over both moves, while the node's own
            // location is unchanged.
            Assert.Equal(new Point(40, 30), new Point(w.DrawArea.panX, w.DrawArea.panY));
            Assert.Equal(new Point(100, 100), node.Rectangle.Location);

            // The node now shows at 140,130; its right-click menu opens at the click.
            w.Mouse("MouseDown", 150, 140, MouseButtons.Right);
            // 150,140 minus the pan gives 110,110, which is inside the node at 100,100, so a
            // right-click selects it too.
            Assert.Same(node, w.DrawArea.getSelected());
            Assert.Equal(w.DrawArea.PointToScreen(new Point(150, 140)), Window.Field<ContextMenuStrip>(w.DrawArea, "contextMenuStrip1").Location);
        }
    }
}
