/*
 * Tests of the File menu paths: saving and reopening a network through Form1's internal methods,
 * and writing the drawing as a PNG. The round trip compares names, colours, rectangles, custom
 * formulas and every link of the reopened nodes. It then deletes a node in the reopened copy to
 * show the restored links are updated like those of nodes drawn by hand.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Boolean_Prototype.Tests
{
    public class FileMenuTests
    {
        [Fact]
        public void OpenBringsBackTheSavedNetworkWithSharedNodes()
        {
            Window w = new Window();
            BoolNode a = w.AddNode(50, 50);
            BoolNode b = w.AddNode(250, 50);
            BoolNode c = w.AddNode(150, 250);
            w.Link("posLineToolStripButton", a, b);
            w.Link("posLineToolStripButton", b, a);
            w.Link("negLineToolStripButton", a, c);
            w.Link("posLineToolStripButton", c, c);
            a.Name = "Gene";
            a.Color = Color.Green;
            b.Default = false;
            b.setFormula(new[] { "1", "0" });
            // GetTempFileName creates an empty file, which File.Create in saveNetwork overwrites.
            string file = Path.GetTempFileName();

            w.Form.saveNetwork(file);
            Document document = w.DrawArea.Document;
            Assert.Equal(file, document.FileName);
            Assert.Equal(new FileInfo(file).LastWriteTime, document.Date);
            // Size is whole kilobytes by integer division, so a 3000-byte file gives 2.
            Assert.Equal(new FileInfo(file).Length / 1024, document.Size);

            // A second window starts from its own fresh area, so everything checked below has to
            // come from the file.
            Window opened = new Window();
            opened.Form.openNetwork(file);
            BoolNode[] nodes = opened.DrawArea.getBNL().ToArray();
            Assert.Equal(3, nodes.Length);
            BoolNode a2 = nodes[0], b2 = nodes[1], c2 = nodes[2];
            // Nodes keep their list order; b and c were never named, so they keep the default
            // "Name".
            Assert.Equal(new[] { "Gene", "Name", "Name" }, new[] { a2.Name, b2.Name, c2.Name });
            Assert.Equal(Color.Green, a2.Color);
            Assert.Equal(new[] { a.Rectangle, b.Rectangle, c.Rectangle }, new[] { a2.Rectangle, b2.Rectangle, c2.Rectangle });
            Assert.False(b2.Default);
            Assert.Equal(new[] { "1", "0" }, b2.getFormula());
            // BoolNode has no Equals of its own, so these compare the very nodes in the list.
            Assert.Equal(new[] { b2 }, a2.getPosInputs());
            Assert.Equal(new[] { a2 }, b2.getPosInputs());
            // a's outputs are split by sign: b through the positive link and c through the
            // negative one.
            Assert.Equal(new[] { b2, c2 }, new[] { a2.getPosOutputs()[0], a2.getNegOutputs()[0] });
            Assert.Equal(new[] { a2 }, b2.getPosOutputs());
            Assert.Equal(new[] { a2 }, c2.getNegInputs());
            // The self-loop on c comes back as c being both its own positive input and its own
            // positive output.
            Assert.Equal(new[] { c2 }, c2.getPosInputs());
            Assert.Equal(new[] { c2 }, c2.getPosOutputs());
            Document reopened = (Document)Window.Field<PropertyGrid>(opened.Form, "propertyGrid2").SelectedObject;
            Assert.Equal(3, reopened.Nodes);
            Assert.Equal(file, reopened.FileName);

            opened.Click("pointerToolStripButton");
            // Pressing and releasing at c's location with the Pointer tool selects c, the node
            // that Delete then removes.
            opened.Mouse("MouseDown", c2.getLocation().X, c2.getLocation().Y);
            opened.Mouse("MouseUp", c2.getLocation().X, c2.getLocation().Y);
            opened.Click("deleteToolStripMenuItem");
            // Removing c also takes it out of a's negative outputs, so a2 is left with none.
            Assert.Empty(a2.getNegOutputs());
            Assert.Equal(2, opened.DrawArea.getBNL().Count);
        }

        [Fact]
        public void SavePictureWritesThePngOfTheNodes()
        {
            Window w = new Window();
            BoolNode node = w.AddNode(50, 50);
            string file = Path.GetTempFileName() + ".png";

            // What File > Save picture does once its dialog has a file name.
            w.DrawArea.getScreenshot(file);

            using (Bitmap picture = new Bitmap(file))
            {
                // The point 25 pixels below the node's location is expected to hold the node's
                // LightSteelBlue fill.
                Assert.Equal(Color.LightSteelBlue.ToArgb(), picture.GetPixel(node.getLocation().X, node.getLocation().Y + 25).ToArgb());
                // Alpha 0 at (300, 300) means empty space in the picture stays transparent instead
                // of taking the area's white BackColor.
                Assert.Equal(0, picture.GetPixel(300, 300).A);
            }
        }
    }
}
