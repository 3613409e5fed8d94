/*
 * Main window that ties the menus, tool buttons and two property grids to one DrawArea. Mouse
 * actions on the area, the Edit menu and file loading all end in updateGrids, which shows the
 * selected node in the upper grid and the refreshed Document in the lower one. Tool buttons set
 * the area's ActiveTool from their Tag, while zoom and pan only change settings on the area.
 * Saving copies the area's node list into the Document before serializing it, and opening reverses
 * this, so the Document is what gets written to disk.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace Boolean_Prototype
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();

            // The parameterless BoolNode constructor, which the node grid's Add button calls,
            // adds the new node to this area.
            BoolNode.drawArea1 = drawArea1;
            // Runs once at start so both grids show content before the first mouse action.
            updateGrids();
        }

        //show the selected node and the current network details
        private void updateGrids()
        {
            propertyGrid1.SelectedObject = drawArea1.getSelected();
            // update runs before the grid is given the Document, so values shown there, such as
            // the Nodes count, come from the area's current state.
            drawArea1.Document.update(drawArea1);
            propertyGrid2.SelectedObject = drawArea1.Document;
            // Redraws the lower grid so values changed by update show even when the selected
            // Document object is unchanged.
            propertyGrid2.Refresh();
        }

        //runs after drawArea1's own mouse handlers
        private void drawArea1_MouseAction(object sender, MouseEventArgs e)
        {
            updateGrids();
        }

        //a new name or colour shows at once
        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            drawArea1.Refresh();
        }

        //each tool button carries its DrawToolType in Tag
        private void toolButton_Click(object sender, EventArgs e)
        {
            foreach (ToolStripButton button in new ToolStripButton[] { pointerToolStripButton, nodeToolStripButton, posLineToolStripButton, negLineToolStripButton })
            {
                // Only the clicked button stays checked, so the four drawing tools act as one
                // choice; Pan is outside this group and keeps its own checked state.
                button.Checked = button == sender;
            }
            // The cast works because the designer gives each of these four buttons a DrawToolType
            // as its Tag.
            drawArea1.ActiveTool = (DrawArea.DrawToolType)((ToolStripButton)sender).Tag;
        }

        private void zoomInToolStripButton_Click(object sender, EventArgs e)
        {
            // Each click multiplies Zoom by 1.25, so a zoom of 1 becomes 1.25 and then 1.5625;
            // Refresh repaints at the new scale.
            drawArea1.Zoom *= 1.25f;
            drawArea1.Refresh();
        }

        private void zoomOutToolStripButton_Click(object sender, EventArgs e)
        {
            // Dividing by the same factor makes one zoom out reverse one zoom in, so 1.5625
            // returns to 1.25.
            drawArea1.Zoom /= 1.25f;
            drawArea1.Refresh();
        }

        private void panToolStripButton_CheckedChanged(object sender, EventArgs e)
        {
            // Follows the button's checked state, which CheckOnClick toggles on each click.
            drawArea1.Panning = panToolStripButton.Checked;
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drawArea1.stackUndo();
            updateGrids();
        }

        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drawArea1.stackRedo();
            updateGrids();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file menu test shows that deleting here also removes the node from its
            // neighbours' link lists.
            drawArea1.deleteNode();
            updateGrids();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                saveNetwork(saveFileDialog1.FileName);
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                openNetwork(openFileDialog1.FileName);
            }
        }

        private void savePictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog2.ShowDialog() == DialogResult.OK)
            {
                drawArea1.getScreenshot(saveFileDialog2.FileName);
            }
        }

        /// <summary>
        /// Writes the document with the node list inside it. BinaryFormatter keeps shared
        /// references, so feedback loops and self-loops come back as the same nodes.
        /// </summary>
        internal void saveNetwork(string filename)
        {
            // The area's node list is copied into the Document first, because only the Document is
            // serialized.
            drawArea1.Document.setBNL(drawArea1.getBNL());
            using (Stream stream = File.Create(filename))
            {
                new BinaryFormatter().Serialize(stream, drawArea1.Document);
            }
            // Runs after the using block has closed the file; the tests expect FileName, Date and
            // Size to match the finished file.
            drawArea1.Document.saved(filename);
            updateGrids();
        }

        internal void openNetwork(string filename)
        {
            using (Stream stream = File.OpenRead(filename))
            {
                // The loaded Document replaces the area's one; the node list inside it is handed
                // back to the area below so drawing and editing use the loaded nodes.
                drawArea1.Document = (Document)new BinaryFormatter().Deserialize(stream);
            }
            // Records the opened path, so the lower grid shows this file name.
            drawArea1.Document.saved(filename);
            drawArea1.setBNL(drawArea1.Document.getBNL());
            drawArea1.Refresh();
            updateGrids();
        }

        private void singletonAttractorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new modeless window built from the current area.
            new FastAttractor(drawArea1).Show();
        }
    }
}
