using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Boolean_Prototype;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Boolean_Prototype.Tests
{
    /// <summary>
    /// Drives a main window as a user would: its private controls are read by name, and mouse
    /// events are raised on drawArea1 so that every handler the window hooks up runs.
    /// </summary>
    class Window
    {
        public readonly Form1 Form = new Form1();
        public DrawArea DrawArea { get { return Field<DrawArea>(Form, "drawArea1"); } }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public void Click(string item)
        {
            Field<ToolStripItem>(Form, item).PerformClick();
        }

        public void Mouse(string action, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            typeof(Control).GetMethod("On" + action, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(DrawArea, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        public void Drag(Point from, Point to)
        {
            Mouse("MouseDown", from.X, from.Y);
            Mouse("MouseMove", to.X, to.Y);
            Mouse("MouseUp", to.X, to.Y);
        }

        /// <summary>Adds a node with the Node tool; its top-left corner is where the click lands.</summary>
        public BoolNode AddNode(int x, int y)
        {
            Click("nodeToolStripButton");
            Mouse("MouseDown", x, y);
            Mouse("MouseUp", x, y);
            return DrawArea.getBNL()[DrawArea.getBNL().Count - 1];
        }

        /// <summary>Drags a link with the given tool button from one node's centre to another's.</summary>
        public void Link(string toolButton, BoolNode from, BoolNode to)
        {
            Click(toolButton);
            Drag(from.getLocation(), to.getLocation());
        }
    }
}
