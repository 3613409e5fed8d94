/*
 * Exercises the main form end to end through the Window helper. Each test builds a fresh form and
 * works it the way a user would: it places nodes with the Node tool, then links, selects, drags,
 * deletes and undoes through the same mouse and menu paths. It then checks the DrawArea's node
 * list, each node's positive and negative input and output lists, and the two property grids. The
 * undo history holds node additions, links and deletes alike, so each test's undo counts depend on
 * every earlier step in that test.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Boolean_Prototype.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void NodeToolAddsNodeThatShowsInNodeGrid()
        {
            Window w = new Window();
            BoolNode node = w.AddNode(100, 100);

            Assert.Single(w.DrawArea.getBNL());
            // The click point becomes the node's top-left corner unchanged, as no zoom or pan has
            // been applied.
            Assert.Equal(new Point(100, 100), node.Rectangle.Location);
            Assert.Same(node, Window.Field<PropertyGrid>(w.Form, "propertyGrid1").SelectedObject);
            Assert.True(Window.Field<ToolStripButton>(w.Form, "nodeToolStripButton").Checked);
            Assert.False(Window.Field<ToolStripButton>(w.Form, "pointerToolStripButton").Checked);
        }

        [Fact]
        public void PointerSelectsAndDragsNodeAndEmptyClickClearsSelection()
        {
            Window w = new Window();
            BoolNode node = w.AddNode(100, 100);
            w.Click("pointerToolStripButton");

            // Grabbing at 137,137 and releasing at 237,187 is a move of 100,50, so the corner goes
            // from 100,100 to 200,150: the node keeps the grab offset rather than snapping its
            // corner to the pointer.
            w.Drag(new Point(137, 137), new Point(237, 187));
            Assert.Equal(new Point(200, 150), node.Rectangle.Location);
            Assert.Same(node, w.DrawArea.getSelected());

            // 500,500 is clear of the node now at 200,150, so this click lands on empty space.
            w.Mouse("MouseDown", 500, 500);
            w.Mouse("MouseUp", 500, 500);
            Assert.Null(w.DrawArea.getSelected());
            Assert.False(node.Selected);
            Assert.Null(Window.Field<PropertyGrid>(w.Form, "propertyGrid1").SelectedObject);
        }

        [Fact]
        public void LinkToolsAddArcsOnBothEndsRefuseASecondLinkAndKeepSelfLoops()
        {
            Window w = new Window();
            BoolNode a = w.AddNode(50, 50);
            BoolNode b = w.AddNode(250, 50);

            w.Link("posLineToolStripButton", a, b);
            Assert.Equal(new[] { a }, b.getPosInputs());
            Assert.Equal(new[] { b }, a.getPosOutputs());

            // a already feeds b positively, so a negative arc in the same direction is refused and
            // neither negative list changes.
            w.Link("negLineToolStripButton", a, b);
            Assert.Empty(b.getNegInputs());
            Assert.Empty(a.getNegOutputs());

            // The reverse direction is a different pair and is accepted.
            w.Link("negLineToolStripButton", b, a);
            Assert.Equal(new[] { b }, a.getNegInputs());
            Assert.Equal(new[] { a }, b.getNegOutputs());

            // A self-loop puts a in both its own input list and its own output list.
            w.Link("posLineToolStripButton", a, a);
            Assert.Contains(a, a.getPosInputs());
            Assert.Contains(a, a.getPosOutputs());

            // A drag from a node to empty space links nothing.
            w.Drag(b.getLocation(), new Point(600, 400));
            Assert.Equal(new[] { a }, b.getPosInputs());
            Assert.Empty(b.getPosOutputs());

            // Nor does a drag from empty space, whatever node the last drag started on.
            w.Drag(new Point(600, 400), b.getLocation());
            Assert.Equal(new[] { a }, b.getPosInputs());
        }

        [Fact]
        public void EditMenuDeletesUndoesAndRedoes()
        {
            Window w = new Window();
            BoolNode a = w.AddNode(50, 50);
            BoolNode b = w.AddNode(250, 50);
            w.Link("posLineToolStripButton", a, b);
            w.Click("pointerToolStripButton");
            // 90,90 falls inside a, placed at 50,50, so a becomes the selection that delete
            // removes.
            w.Mouse("MouseDown", 90, 90);
            w.Mouse("MouseUp", 90, 90);

            w.Click("deleteToolStripMenuItem");
            Assert.Equal(new[] { b }, w.DrawArea.getBNL());
            // Deleting a node also strips arcs to it from the nodes that remain.
            Assert.Empty(b.getPosInputs());

            w.Click("undoToolStripMenuItem");
            Assert.Equal(2, w.DrawArea.getBNL().Count);
            // After undo the list holds the restored a at index 0 and b at index 1, and b's input
            // is the object at index 0, so the arc is rebuilt between the restored nodes.
            BoolNode restored = w.DrawArea.getBNL()[1];
            Assert.Same(w.DrawArea.getBNL()[0], restored.getPosInputs()[0]);

            w.Click("redoToolStripMenuItem");
            Assert.Single(w.DrawArea.getBNL());

            // Undoing again after a redo shows the delete stays undoable.
            w.Click("undoToolStripMenuItem");
            Assert.Equal(2, w.DrawArea.getBNL().Count);
            Assert.Same(w.DrawArea.getBNL()[0], w.DrawArea.getBNL()[1].getPosInputs()[0]);
        }

        [Fact]
        public void UndoRemovesOnlyTheLastLinkAndRedoBringsItBack()
        {
            Window w = new Window();
            BoolNode a = w.AddNode(50, 50);
            BoolNode b = w.AddNode(250, 50);
            w.Link("posLineToolStripButton", a, b);
            w.Link("negLineToolStripButton", b, a);

            // Undo reverts only the negative b-to-a link and keeps the positive a-to-b link.
            w.Click("undoToolStripMenuItem");
            // Nodes are re-read from the list after each undo or redo, so the asserts hold whether
            // or not undo keeps the same instances.
            a = w.DrawArea.getBNL()[0];
            b = w.DrawArea.getBNL()[1];
            Assert.Equal(new[] { a }, b.getPosInputs());
            Assert.Empty(a.getNegInputs());
            Assert.Empty(b.getNegOutputs());

            // The next undo reverts the positive link but leaves both node additions in place.
            w.Click("undoToolStripMenuItem");
            Assert.Equal(2, w.DrawArea.getBNL().Count);
            Assert.Empty(w.DrawArea.getBNL()[1].getPosInputs());
            Assert.Empty(w.DrawArea.getBNL()[0].getPosOutputs());

            w.Click("redoToolStripMenuItem");
            a = w.DrawArea.getBNL()[0];
            b = w.DrawArea.getBNL()[1];
            Assert.Equal(new[] { a }, b.getPosInputs());
            Assert.Equal(new[] { b }, a.getPosOutputs());

            // Here delete removes b, the last node added, and with it a's output arc.
            w.Click("deleteToolStripMenuItem");
            Assert.Equal(new[] { a }, w.DrawArea.getBNL());
            Assert.Empty(a.getPosOutputs());

            // The delete is a new change, so nothing is left to redo.
            w.Click("redoToolStripMenuItem");
            Assert.Equal(new[] { a }, w.DrawArea.getBNL());
        }

        [Fact]
        public void NetworkGridCountsNodes()
        {
            Window w = new Window();
            w.AddNode(50, 50);
            w.AddNode(250, 50);
            // The second grid shows the DrawArea's own Document object, so its Nodes count follows
            // later edits.
            Document document = (Document)Window.Field<PropertyGrid>(w.Form, "propertyGrid2").SelectedObject;
            Assert.Same(w.DrawArea.Document, document);
            Assert.Equal(2, document.Nodes);

            // Delete drops the count to 1 and the first undo restores it to 2. The second undo
            // then reverts the second node's addition, leaving 1.
            w.Click("deleteToolStripMenuItem");
            w.Click("undoToolStripMenuItem");
            w.Click("undoToolStripMenuItem");
            Assert.Equal(1, document.Nodes);
        }
    }
}
