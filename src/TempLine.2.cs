using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Boolean_Prototype
{
	/// <summary>
	/// A temporary line to connect two nodes
	/// </summary>
    [Serializable] 
    class TempLine
    {
		//original node
        private Point fromPoint;
        /// <summary>
        /// Decides the colour: dark blue for a positive link, red for a negative one.
        /// </summary>
        private bool isPositive;
        private BoolNode fromNode;

        /// <summary>
        /// (0,0) means no end point yet, so nothing straight is drawn until the mouse moves.
        /// </summary>
        private Point endPoint = new Point(0,0);

        public TempLine() {
            resetTempLine();
        }

		//start line from <Start> node, <pos> true if incoming line is +ve
        public void startLine(Point Start, bool pos, BoolNode from)
        {
            isPositive = pos;
            fromPoint = Start;
            fromNode = from;
        }

		//reset to initial states
        public void resetTempLine() {
            fromPoint = new Point(0, 0);
            endPoint = new Point(0, 0);
        }

		//move end of line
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
            // A start point with X or Y equal to 0 is treated as no line at all.
            if (fromPoint.X != 0 && fromPoint.Y != 0 ) {

                //make lines
                g.SmoothingMode = SmoothingMode.AntiAlias;

                //create a color red or blue depending on the sign
                Color line = Color.Red;
                if (isPositive)
                    line = Color.DarkBlue;

                //create three different paints
                Pen p = new Pen(line, 4);
                Pen p2 = new Pen(line,4);
                p2.EndCap = LineCap.ArrowAnchor;

                Pen p3 = new Pen(line, 6);
                p3.EndCap = LineCap.ArrowAnchor;

                //if over parent, create a loopback
                if (fromNode.isInside(endPoint)) {
                    // The circle is 50 px wide and its centre sits 20 px up and left of the node
                    // centre.
                    Rectangle newRect = new Rectangle(fromNode.getLocation().X - 45, fromNode.getLocation().Y - 45, 50, 50);
                    g.DrawEllipse(p, newRect);

                    // A one-pixel stroke with an arrow cap leaves only the arrowhead visible.
                    g.DrawLine(p3, new Point(newRect.Location.X + 8, newRect.Location.Y + 6), new Point(newRect.Location.X + 9, newRect.Location.Y + 5));
                }
                else if (endPoint != new Point(0, 0)) {

                    //normal temporary line
                    g.DrawLine(p, endPoint, fromPoint);

                    //draw a bigger line to emulate an arrow
                    Point middlePoint = new Point((endPoint.X + fromPoint.X) / 2, (endPoint.Y + fromPoint.Y) / 2);
                    g.DrawLine(p2, middlePoint, endPoint);

                    //draw final line
                    g.DrawLine(p, fromPoint, endPoint);
                    p.Dispose();
                }

                //redraw the "from" node on top of the line
                fromNode.Draw(g);
            }
        }
    }
}
