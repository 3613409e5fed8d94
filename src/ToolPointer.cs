using System.Drawing;
using System.Windows.Forms;


namespace Boolean_Prototype
{
    class ToolPointer
    {
        enum SelectionMode { None, NetSelection, Move, Size }

        BoolNode selectedNode;
        Point grab; // where the press landed, measured from the node's corner

        /// <summary>
        /// Selects the node under the click, or the last one in list order if several overlap. A
        /// click on empty space clears the whole selection.
        /// </summary>
        public void MouseDown(Point e, DrawArea drawArea1)
        {
            bool isOnNode = false; //stays false if the click is on empty space, to deselect all nodes/lines
            foreach (BoolNode node in drawArea1.boolNodesList) // selecting nodes
            {
                if (node.isInside(e)) //we choose the node that we clicked on
                {
                    // Clears earlier selections so that only one node stays selected.
                    drawArea1.unselect();
                    selectedNode = node;
                    grab = new Point(e.X - node.Rectangle.X, e.Y - node.Rectangle.Y);
                    drawArea1.Selected = node;
                    node.Selected = true;
                   
                    isOnNode = true;
                }

            }

            if (!isOnNode)
            {
                drawArea1.unselect();
            }

            drawArea1.Refresh();

        }

        public void MouseMove(Point e, DrawArea drawArea1) //moves the node
        {

            if (selectedNode != null) //if we have chosen the node we want to move it
            {
                drawArea1.Cursor = Cursors.SizeAll;
                // Offset by the grab point so the cursor stays at the same point of the node while
                // it is dragged.
                selectedNode.setPosition(new Point(e.X - grab.X, e.Y - grab.Y));
 
                drawArea1.Refresh();
            }

        }

        /// <summary>
        /// Ending the drag stops later moves from shifting the node until the next press selects
        /// one.
        /// </summary>
        public void MouseUp(Point e, DrawArea drawArea1) 
        {
            drawArea1.Cursor = Cursors.Default;
            selectedNode = null;
        }

    }
}
