/*
 * Hosts an editable diagram of BoolNode objects on a WinForms panel. Mouse events are mapped from
 * client pixels into diagram coordinates by inverting the view transform, then passed to whichever
 * tool object ActiveTool selects. Undo and redo keep whole snapshots of the node list, serialized
 * into memory streams on two stacks; restoring one swaps in a new list and reselects from the
 * saved flags. OnPaint applies the same view matrix that BackTrackMouse inverts, so both must
 * change together. A right click selects the node under the pointer and opens a context menu,
 * whose items are rebuilt each time it opens and dispatched by their text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Boolean_Prototype
{
    [Serializable()]
    public class DrawArea : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Chooses which tool object receives mouse events; the constructor starts on Pointer.
        /// </summary>
        public enum DrawToolType 
        {
            BoolNode,
            PosLine,
            NegLine,
            Pointer
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Its Nodes count is decremented by deleteNode, and setBNL passes this panel to its update
        /// method.
        /// </summary>
        private Document document = new Document();
        /// <summary>
        /// Mirrors the BoolNode.Selected flag; unselect, RightClickMenu and setBNL keep the two in
        /// step.
        /// </summary>
        private BoolNode selected = null;
        private BoolNode rightclicked = null;
        /// <summary>
        /// Shared by toolLine across down, move and up, and drawn first in OnPaint so it sits under
        /// nodes.
        /// </summary>
        private TempLine tempLine = new TempLine();
        private ToolNode toolNode = new ToolNode();
        private ToolPointer toolPointer = new ToolPointer();
        private ToolLine toolLine = new ToolLine();
        /// <summary>
        /// Each entry is a MemoryStream holding one serialized node list; the stack is non-generic,
        /// so pops are cast back to Stream.
        /// </summary>
        private System.Collections.Stack undoStack = new System.Collections.Stack();
        private System.Collections.Stack redoStack = new System.Collections.Stack();


        /// <summary>
        /// setBNL replaces this reference on undo and redo, so a reference to an older list no
        /// longer reflects the diagram.
        /// </summary>
        public System.Collections.Generic.List<BoolNode> boolNodesList;

        //View Transform
        float rotation = 0;
        /// <summary>
        /// Applied last in the view matrix, so it scales pan offsets as well as the drawing.
        /// </summary>
        float zoom = 1;
        int panx = 0;
        int pany = 0;
        int oldpany = 0;
        /// <summary>
        /// While true, a left drag moves the view instead of only driving the tool.
        /// </summary>
        bool panning = false;
        /// <summary>
        /// Diagram-space point of the last press or pan step, used to compute the pan delta.
        /// </summary>
        System.Drawing.Point lastPoint;



        public DrawArea()
        {
            boolNodesList = new List<BoolNode>();

            InitializeComponent();

            // Double buffering with all painting done in WM_PAINT keeps repaints from flickering.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);

            // The Opening handler is wired in InitializeComponent, and this click handler is wired
            // here.
            contextMenuStrip1.ItemClicked += new ToolStripItemClickedEventHandler(contextMenuStrip1_ItemClicked);

            ActiveTool = DrawToolType.Pointer;
        }

        public DrawArea.DrawToolType ActiveTool;

        public void deleteNode()
        {
            if (selected != null)
            {
                // The snapshot is taken before the node is touched, so undo brings it back with
                // its connections.
                SaveState();
                // Connections are cut before removal, so no remaining node still links to the
                // deleted one.
                selected.removeConnections();
                boolNodesList.Remove(selected);
                selected = null;
                Refresh();
                Document.Nodes--;
            }
        }

        //give the node currently selected
        public BoolNode getSelected()
        {
            return selected;
        }

        //save current nodes
        public void SaveState()
        {
            // Serializes the whole live list, which needs every object reachable from it to be
            // serializable; the stream is left at its end and rewound only when popped.
            System.IO.Stream stream = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bf.Serialize(stream, getBNL());
            undoStack.Push(stream);
            // A new change makes the undone states stale, so they can no longer be redone.
            redoStack.Clear();
        }

        /// <summary>
        /// Same as SaveState but targets the redo stack and leaves the undo stack alone.
        /// </summary>
        public void SaveRedo()
        {
            System.IO.Stream stream = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bf.Serialize(stream, getBNL());
            redoStack.Push(stream);
        }

        /// <summary>
        /// Does nothing on an empty undo stack. Example: edit A→B pushes A; undo pushes B to redo
        /// and restores A; redo pushes A to undo and restores B.
        /// </summary>
        public void stackUndo()
        {
            if(undoStack.Count > 0)
            {
                // The current state must reach the redo stack before it is overwritten by the
                // restore.
                SaveRedo();

                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The popped snapshot must be rewound to the start because serialization left its
                // position at the end.
                System.IO.Stream stream = (System.IO.Stream)undoStack.Pop();
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                // Replaces the list reference outright; setBNL points the selection at the new list.
                setBNL((List<BoolNode>)bf.Deserialize(stream));
                Refresh();
                stream.Close();
            }
        }

        public void stackRedo()
        {
            if(redoStack.Count > 0)
            {
                System.IO.Stream stream = new System.IO.MemoryStream();
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // As undo does for redo, the current state goes onto the undo stack first, so
                // the redone change can be undone again. SaveState would empty the redo stack.
                bf.Serialize(stream, getBNL());
                undoStack.Push(stream);
                stream = (System.IO.Stream)redoStack.Pop();
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                setBNL((List<BoolNode>)bf.Deserialize(stream));
                Refresh();
            }
        }

        //sets list to parameter
        public void setBNL(List<BoolNode> bnl)
        {
            // List.Find returns null when no node has its flag set, leaving nothing selected.
            boolNodesList = bnl;
            // the node saved as selected, so delete and unselect act on the node that is drawn
            selected = bnl.Find(bn => bn.Selected);
            // undo and redo change the node count too, which deleteNode keeps in step
            Document.update(this);
        }
        //gets current BNlist
        public List<BoolNode> getBNL()
        {
            // Returns the live list, not a copy.
            return boolNodesList;
        }

        public void addNode(BoolNode node)
        {
            // Adds the node without taking a snapshot or repainting.
            boolNodesList.Add(node);
        }

        public void unselect()
        {
            if (selected != null)
            {
                selected.Selected = false;
                selected = null;
            }
        }

        public System.Drawing.Point BackTrackMouse(System.Drawing.Point p)
        {
            System.Drawing.Point[] points = { p };
            System.Drawing.Drawing2D.Matrix m = new System.Drawing.Drawing2D.Matrix();
            // Same order as OnPaint: centre to origin, rotate, move back plus pan, then scale;
            // inverting maps a pixel back. With rotation 0, zoom 2 and panX 10, client x 100 gives
            // diagram x 40.
            m.Translate(-this.ClientSize.Width / 2, -this.ClientSize.Height / 2, System.Drawing.Drawing2D.MatrixOrder.Append);
            m.Rotate(rotation, System.Drawing.Drawing2D.MatrixOrder.Append);
            m.Translate(this.ClientSize.Width / 2 + panX, this.ClientSize.Height / 2 + panY, System.Drawing.Drawing2D.MatrixOrder.Append);
            m.Scale(zoom, zoom, System.Drawing.Drawing2D.MatrixOrder.Append);
            m.Invert();
            m.TransformPoints(points);
            return points[0];
        }
        
        public int oldPanY
        {
            get { return oldpany; }
            set { oldpany = value; }
        }

        public bool Panning
        {
            get { return panning; }
            set { panning = value; }
        }
        /// <summary>
        /// Added before scaling, so a pan of 10 shifts the drawing by 10 × zoom pixels.
        /// </summary>
        public int panX
        {
            get { return panx; }
            set { panx = value; }
        }
        public int panY
        {
            get { return pany; }
            set { pany = value; }
        }

        public void mouseDown(object sender, MouseEventArgs eM)
        {
            //transpose mouselocation according to screen
            System.Drawing.Point p = BackTrackMouse(new System.Drawing.Point(eM.X, eM.Y));
            // Recorded for every button, so a pan drag measures from the press point.
            lastPoint = p;
            //only for Left CLICK    
            if (eM.Button == MouseButtons.Left)
            {
                //draw nodes
                if (ActiveTool == DrawToolType.BoolNode)
                {
                    toolNode.MouseDown(p, this);
                }
                //pointer
                if (ActiveTool == DrawToolType.Pointer)
                {
                    toolPointer.MouseDown(p, this);
                }
                //positive line
                if (ActiveTool == DrawToolType.PosLine)
                {
                    toolLine.MouseDown(p, this, tempLine, true);
                }
                //negative line
                if (ActiveTool == DrawToolType.NegLine)
                {
                    toolLine.MouseDown(p, this, tempLine, false);
                }


                
            }
            //only for Right CLICK    
            else if (eM.Button == MouseButtons.Right)
            {
                // Gets both the diagram point for hit-testing and the client point for placing the
                // menu.
                RightClickMenu(p, eM.Location);
            }

        }

        public void mouseMove(object sender, MouseEventArgs eM)
        {
            System.Drawing.Point z = BackTrackMouse(eM.Location);
            if (eM.Button == MouseButtons.Left && panning)
            {
                // z uses the old pan. Example at zoom 1: last x 100, cursor moves to 110, panX
                // grows by 10 and the re-mapped lastPoint is 100 again, so the diagram follows the
                // cursor.
                if (z.X != lastPoint.X) { panX += (z.X - lastPoint.X); }
                if (z.Y != lastPoint.Y) { panY += (z.Y - lastPoint.Y); }
                lastPoint = BackTrackMouse(eM.Location);
                this.Invalidate();
            }
            //transpose mouselocation according to screen
            System.Drawing.Point p = BackTrackMouse(new System.Drawing.Point(eM.X, eM.Y));

            // This is not an else branch, so tools still run after a pan step, with p mapped under
            // the updated pan.
            if (eM.Button == MouseButtons.Left)
            {
                //pointer
                if (ActiveTool == DrawToolType.Pointer)
                {
                    toolPointer.MouseMove(p, this);
                }
                //positive line
                if (ActiveTool == DrawToolType.PosLine)
                {
                    toolLine.MouseMove(p, this, tempLine);
                }
                //negative line
                if (ActiveTool == DrawToolType.NegLine)
                {
                    toolLine.MouseMove(p, this, tempLine);
                }
            }
        }

        /// <summary>
        /// Runs for any button; the BoolNode tool has no up handler, so it reacts only to presses.
        /// </summary>
        public void mouseUp(object sender, MouseEventArgs eM)
        {
            System.Drawing.Point p = BackTrackMouse(new System.Drawing.Point(eM.X, eM.Y));

            //positive line
            if (ActiveTool == DrawToolType.PosLine)
            {
                toolLine.MouseUp(p, this, tempLine);
            }

            //negative line
            if (ActiveTool == DrawToolType.NegLine)
            {
                toolLine.MouseUp(p, this, tempLine);
            }

            //pointer
            if (ActiveTool == DrawToolType.Pointer)
            {
                toolPointer.MouseUp(p, this);
            }

        }

        /// <summary>
        /// The setter neither repaints nor checks the value.
        /// </summary>
        public float Zoom
        {
            get { return zoom; }
            set { zoom = value; }
        }

        /// <summary>
        /// The single item created here is discarded when contextMenuStrip1_Opening_1 rebuilds the
        /// menu.
        /// </summary>
        public void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(180, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening_1);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // Panel1
            // 
            this.AutoScroll = true;
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public Document Document
        {
            get { return document; }
            set { document = value; }
        }
        /// <summary>
        /// Clears the old node's flag, but sets only the field; the new node's own Selected flag is
        /// left unchanged.
        /// </summary>
        public BoolNode Selected
        {
            get { return selected; }
            set
            {
                unselect();
                selected = value;

            }
        }

        /// <summary>
        /// The matrix must match BackTrackMouse, or clicks will land away from what is drawn.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            //Transform according to view
            Matrix m = new Matrix();
            m.Translate(-this.ClientSize.Width / 2, -this.ClientSize.Height / 2, MatrixOrder.Append);
            m.Rotate(rotation, MatrixOrder.Append);
            m.Translate(this.ClientSize.Width / 2 + panX, this.ClientSize.Height / 2 + panY, MatrixOrder.Append);
            m.Scale(zoom, zoom, MatrixOrder.Append);
            e.Graphics.Transform = m;


            Graphics g = e.Graphics;

            base.OnPaint(e);

            //render templine
            tempLine.Draw(g);

            //render lines
            if (boolNodesList != null)
            {
                // All lines are drawn before any node, so nodes cover the ends of their
                // connections.
                foreach (BoolNode bn in boolNodesList)
                {
                    bn.DrawLines(g);
                }
            }

            //render nodes
            if (boolNodesList != null)
            {
                foreach (BoolNode bn in boolNodesList)
                {
                    bn.Draw(g);
                }
            }//end if
        }//end func

        private void RightClickMenu(Point e, Point shown)
        {
            // Every node under the pointer is selected in turn and the menu is shown for each;
            // with overlapping nodes the last one in the list ends up selected. e is the click in
            // diagram coordinates, shown the same click in client coordinates.
            foreach (BoolNode bn in boolNodesList)
            {
                if (bn.isInside(e))
                {
                    unselect();
                    bn.Selected = true;
                    selected = bn;
                    rightclicked = bn;
                    Refresh();
                    // Shown in client coordinates, because the menu is placed relative to this
                    // control, not the diagram.
                    contextMenuStrip1.Show(this, shown);
                }
            }//end for
        }

        public void getScreenshot(string filename)
        {
            // Drawn without the view matrix or the temp line, so the image shows diagram
            // coordinates at zoom 1 whatever the current pan and zoom.
            Bitmap bm = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(bm);
            
            if (boolNodesList != null)
            {
                foreach (BoolNode bn in boolNodesList)
                {
                    bn.DrawLines(g);
                }
            }

            //render nodes
            if (boolNodesList != null)
            {
                foreach (BoolNode bn in boolNodesList)
                {
                    bn.Draw(g);
                }
            }//end if

            // Always written as PNG, whatever extension the filename has.
            bm.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
            g.Dispose();
            bm.Dispose();
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Matches item text, which must equal the strings added in
            // contextMenuStrip1_Opening_1.
            if (e.ClickedItem.ToString() == "Delete")
            {
                deleteNode();
            }
            else if (e.ClickedItem.ToString() == "Undo")
            {
                stackUndo();
            }
            else if (e.ClickedItem.ToString() == "Redo")
            {
                stackRedo();
            }
        }

        private void contextMenuStrip1_Opening_1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Rebuilt on every opening, so the menu always shows Undo, Redo and Delete in that
            // order.
            contextMenuStrip1.Items.Clear();
            contextMenuStrip1.Items.Add("Undo");
            contextMenuStrip1.Items.Add("Redo");
            contextMenuStrip1.Items.Add("Delete");
        }

    }//end class PANEL
}//end namespace
