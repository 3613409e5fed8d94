using System.Drawing;

namespace Boolean_Prototype
{
    class ToolLine
    {
        BoolNode selectedNode;
        bool isPositive;

        /// <summary>
        /// Remembers the last node under the press as the source of the link, along with whether
        /// the link activates or inhibits.
        /// </summary>
        public void MouseDown(Point e, DrawArea drawArea1, TempLine line, bool isPos) //creates a new line
        {
            selectedNode = null; // a press on empty space starts no link
            foreach (BoolNode node in drawArea1.boolNodesList) // the first node is created
            {
                if (node.isInside(e))
                {
                    selectedNode = node;
                    line.startLine(e, isPos, node);
                    isPositive = isPos;
                }
            }

            drawArea1.Refresh();
        }

        public void MouseMove(Point e, DrawArea drawArea1, TempLine line) //moves the line
        {

            // The end of the pending line follows the mouse until the button is released.
            line.moveEnd(e);
            drawArea1.Refresh();

        }

        /// <summary>
        /// Links the source node, if the press was on one, to every node under the release point
        /// that does not already have it as an input. Output and input are added as a pair so both
        /// ends agree, and state is saved before each link so undo removes it.
        /// </summary>
        public void MouseUp(Point e, DrawArea drawArea1, TempLine line) //finishes the line 
        {
            foreach (BoolNode node in drawArea1.boolNodesList)
            {
                // The inputExists check prevents a duplicate link from the same source to this
                // node.
                if (selectedNode != null && node.isInside(e) && !node.inputExists(selectedNode))
                {
                    drawArea1.SaveState();
                    if(isPositive)
                    {
                        selectedNode.AddPosOutput(node);
                        node.AddPosInput(selectedNode);
                    }
                    else 
                    {
                        selectedNode.AddNegOutput(node);
                        node.AddNegInput(selectedNode);
                    }

                }
            }
            // The pending line is cleared whether or not a link was made.
            line.resetTempLine();
            drawArea1.Refresh();
        }
    }
}
