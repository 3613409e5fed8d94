using System.Drawing;


namespace Boolean_Prototype
{
    class ToolNode //creates a node on only a mouse down, not dragging
    {
        public void MouseDown(Point e, DrawArea drawArea1)
        {
            // State is saved before the node is added.
            drawArea1.SaveState();
            BoolNode node = new BoolNode(e.X, e.Y, drawArea1);
            drawArea1.addNode(node);
            drawArea1.Selected = node;
            node.Selected = true;
             drawArea1.Refresh(); 
        }
    }
}
