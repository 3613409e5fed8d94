/*
 * Draws the line that follows the pointer while an arc is being drawn from a node. startLine fixes
 * the origin, sign and source node, moveEnd tracks the pointer, Draw paints the current state, and
 * resetTempLine hides the line again.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Boolean_Prototype
{
    [Serializable] 
    class TempLine
    {
        private Point fromPoint;
        private bool isPositive;
        private BoolNode fromNode;

        private Point endPoint = new Point(0,0);

        public TempLine() {
            resetTempLine();
        }

        public void startLine(Point Start, bool pos, BoolNode from)
        {
            isPositive = pos;
            fromPoint = Start;
            fromNode = from;
        }

        /// <summary>
        /// Zeroed points count as no line in Draw; the source node is kept.
        /// </summary>
        public void resetTempLine() {
            fromPoint = new Point(0, 0);
            endPoint = new Point(0, 0);
        }

        public void moveEnd(Point end)
        {
            endPoint = end;
        }
        /// <summary>
        /// This function will be called every time to draw the line on <paramref name="g"/>
        /// </summary>
        /// <param name="g">Supplies the Graphics object</param>
        /// <returns></returns>
        public void Draw(Graphics g)
        {
            // Both coordinates must be non-zero to draw, so a reset line, or one started on either
            // axis, is skipped; fromNode must be set whenever this holds.
            if (fromPoint.X != 0 && fromPoint.Y != 0 ) {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                //create a color red or blue depending on the sign
                Color line = Color.Red;
                // Red for negative arcs and dark blue for positive ones, the colours BoolNode uses
                // for its inputs.
                if (isPositive)
                    line = Color.DarkBlue;

                //create three different paints
                Pen p = new Pen(line, 4);
                Pen p2 = new Pen(line,4);
                p2.EndCap = LineCap.ArrowAnchor;

                Pen p3 = new Pen(line, 6);
                p3.EndCap = LineCap.ArrowAnchor;

                //if over parent
                if (fromNode.isInside(endPoint)) {

                    // Ending over the source node means a self-loop: a 50 by 50 circle centred 20
                    // pixels up and left of the node's centre, with a short arrowed stroke as its
                    // head.
                    Rectangle newRect = new Rectangle(fromNode.getLocation().X - 45, fromNode.getLocation().Y - 45, 50, 50);
                    g.DrawEllipse(p, newRect);

                    g.DrawLine(p3, new Point(newRect.Location.X + 8, newRect.Location.Y + 6), new Point(newRect.Location.X + 9, newRect.Location.Y + 5));
                }
                else if (endPoint != new Point(0, 0)) {

                    g.DrawLine(p, endPoint, fromPoint);

                    Point middlePoint = new Point((endPoint.X + fromPoint.X) / 2, (endPoint.Y + fromPoint.Y) / 2);
                    // The arrowhead sits at the pointer end, while finished arcs carry it halfway
                    // along.
                    g.DrawLine(p2, middlePoint, endPoint);

                    g.DrawLine(p, fromPoint, endPoint);
                }
                p.Dispose();
                p2.Dispose();
                p3.Dispose();

                //redraw the "from" node on top of the line
                fromNode.Draw(g);
            }
        }
    }
}
