using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;


namespace Boolean_Prototype
{
    /// <summary>
    /// A node in the network. Each node keeps its own input and output lists and links are stored
    /// on both ends, so both sides have to be updated together.
    /// </summary>
    [Serializable] 
    [DefaultProperty("Name")]
    [Editor(typeof(FormulaUIEditor), typeof(System.Drawing.Design.UITypeEditor))]


    
    public class BoolNode:IComparable
    {
        #region Global member variables
        
        
        /// <summary>
        /// Counts every node created with either full constructor, so uids start at 1 and are never
        /// reused in a session.
        /// </summary>
        private static int Count;

        private Color color = Color.Black;
        private string name = "Name";
        public int uid;
        private int num_inputs;

        /// <summary>
        /// Indexed by truth-table row: entry i is the output for input combination i, and can be
        /// "0", "1" or "x".
        /// </summary>
        private string[] customFormula = { "0" };

        /// <summary>
        /// Static, so every node shares one drawing area. The parameterless constructor needs it to
        /// be set before it runs.
        /// </summary>
        public static DrawArea drawArea1;

        public List<BoolNode> posInputs;
         /// <summary>
         /// Output lists are not written to XML, so after loading they have to be rebuilt from the
         /// input lists.
         /// </summary>
         [System.Xml.Serialization.XmlIgnore]
        public List<BoolNode> posOutputs;
        public List<BoolNode> negInputs;
        [System.Xml.Serialization.XmlIgnore]
        public List<BoolNode> negOutputs;

        private bool selected;
        private bool custom;

        // A boundary rectangle for our node
        private Rectangle rectangle;

        #endregion

        #region Node attributes

        [Category("Appearance")]
        [DefaultValue("(none)")]
        [Description("Name of the node")]
        public string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }

        [Description("Color of the node")]
        [Category("Appearance")]
        public Color Color {
            get {
                return color;
            }
            set {
                color = value;
            }
        }

        [Description("Incoming arcs of weight 1")]
        [Category("Inputs")]
        public List<BoolNode> Positive {
            get {
                return posInputs;
            }
            set {
                posInputs = value;
            }
        }

        [Description("Incoming arcs of weight -1")]
        [Category("Inputs")]
        public List<BoolNode> Negative {
            get {
                return negInputs;
            }
            set {
                negInputs = value;
            }
        }

        [Category("Formula")]
        [Description("Use the default formula?")]
        public bool Default {
            // Default and custom are stored as one flag, so setting either one sets the other.
            get {
                return !custom;
            }
            set {
                custom = !value;
            }
        }

        [Browsable(false)]
        [Category("Formula")]
        [Description("Get the uid")]
        [Editor(typeof(FormulaUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public int Uid {
            get {
                return uid;
            }
            // The setter ignores its value, so the property grid cannot change the uid.
            set { }

        }
        [Description("Define the custom formula")]
        [Category("Formula")]
        [Editor(typeof(FormulaUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public String[] Custom {
            get {
                return null;
            }
            set { }
        }

        [Browsable(false)]
        public string[] CustomFormula {
            get {
                return customFormula;
            }
            set {
                customFormula = value;
            }
        }


        
        [Browsable(false)]
        public Rectangle Rectangle {
            get {
                return rectangle;
            }
            set {
                rectangle = value;
            }
        }

        [Browsable(false)]
        public bool Selected {
            get {
                return selected;
            }
            set {
                selected = value;
            }
        }

        #endregion

        public bool getSelected() {
            return selected;
        }



        public string getName() {
            return name;
        }

        /// <summary>
        /// Builds a name that contains only safe characters. For example, "A &amp; B/C" becomes
        /// "A_and_BC".
        /// </summary>
        public string getRmName() {
            string name = this.name;
            name = name.Replace("&", "and");

            name = name.Replace(" ", "_");
            name = name.Replace("/", "");
            name = name.Replace("\\", "");
            name = name.Replace(";", "");
            name = name.Replace(",", "");
            name = name.Replace(".", "");
            name = name.Replace("'", "");
            name = name.Replace("\"", "");

            return name;
        }

        public bool getCustom() {
            return custom;
        }
        public void setCustom(bool c) {
            custom = c;
        }

        #region Constructors

        /// <summary>
        /// The property grid uses this constructor to add nodes, and it registers and selects the
        /// new node straight away.
        /// </summary>
        public BoolNode() {
            this.rectangle = new Rectangle(200, 200, 75, 75);
            this.posInputs = new List<BoolNode>();
            this.posOutputs = new List<BoolNode>();
            this.negInputs = new List<BoolNode>();
            this.negOutputs = new List<BoolNode>();
            Count++;
            uid = Count;

            drawArea1.addNode(this);
            drawArea1.Selected = this;
            Selected = true;
            drawArea1.Refresh();
        }

        public BoolNode(int x, int y, DrawArea drawArea) {
            drawArea1 = drawArea;
            this.rectangle = new Rectangle(x, y, 75, 75);
            this.posInputs = new List<BoolNode>();
            this.posOutputs = new List<BoolNode>();
            this.negInputs = new List<BoolNode>();
            this.negOutputs = new List<BoolNode>();
            Count++;
            uid = Count;
        }

        public string[] getFormula() {

            
            return customFormula;
        }

        public void setFormula(string[] newFormula) {
            customFormula = newFormula;
        }


        /// <summary>
        /// This constructor leaves the link lists null and gives no uid.
        /// </summary>
        public BoolNode(int x, int y, int width, int height) {
            this.rectangle = new Rectangle(x, y, width, height);
        }
        #endregion


        public bool inputExists(BoolNode b) {
            bool returnVar = false;
            if (posInputs.Contains(b)|negInputs.Contains(b)) {
                returnVar = true;
            }
            return returnVar;
        }

        #region User class functions.

        /// <summary>
        /// This function will return the string to write in the custom formula
        /// </summary>
        /// <param name="boolID">The Bool identifier</param>
        /// <returns>Returns the custom formula value for the identifier</returns>
        public string getCustomValue(string boolID) {
            // Nodes on the default formula return an empty string.
            if (Default) {
                return "";
            }

            int row = 0;
            Console.WriteLine("given " + boolID);
            // The pattern is read as a binary number, the first character as the most significant
            // bit, as FormulaControl numbers its rows. For example, "1010" gives 8+2=10.
            foreach (char bit in boolID) {
                row = row * 2;
                if (bit == '1') {
                    row = row + 1;
                }
            }

            Console.WriteLine("got " + row.ToString());
            foreach (string a in customFormula) {
                Console.WriteLine(a);
            }

            // An index past the end of the array throws.
            return customFormula.GetValue(row).ToString();

        }

        /// <summary>
        /// This function will check whether point <paramref name="point"/> intersects the node or not.
        /// </summary>
        /// <param name="point">Supplies the point</param>
        /// <returns>Returns true if point intersects with node, false otherwise</returns>
        /// 
        public bool isInside(Point point) {
            // The point is treated as a 3x3 box, so a touch at the edge still counts as inside.
            return rectangle.IntersectsWith(new Rectangle(point, new Size(3, 3)));
        }

        /// <summary>
        /// This function will return the mid point of the node.
        /// </summary>
        /// <returns>Returns the mid point of the node</returns>
        public Point getLocation() {
            return new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2);
        }

        /// <summary>
        /// This function will set the position of the node.
        /// </summary>
        /// <param name="point">Supplied the new position of node</param>
        /// <returns></returns>
        public void setPosition(Point point) {
            rectangle.Location = point;
        }

        #region Bool Added
        /// <summary>
        /// This function will be used to add a Node as a positive input(if <paramref name="pInput"/> is true) or a Node as a negative input.
        /// </summary>
        /// <param name="pInput">Supplies the node to be addd as an input</param>
        /// <returns></returns>
        /// 


        public void AddPosInput(BoolNode pInput)
        {
            posInputs.Add(pInput);
            num_inputs++;
        }
        /// <summary>
        /// This function will be used to add a Node as a positive output(if <paramref name="pOutput"/> is true) or a Node as a negative output.
        /// </summary>
        /// <param name="pOutput">Supplies the node to be addd as an output</param>
        /// <returns></returns>
        public void AddPosOutput(BoolNode pOutput)
        {
            posOutputs.Add(pOutput);
        }
        public void AddNegInput(BoolNode nInput)
        {
            negInputs.Add(nInput);
            num_inputs++;
        }
        public void AddNegOutput(BoolNode nOutput)
        {
            negOutputs.Add(nOutput);
        }
        /// <summary>
        /// This function will be used to get all the Node attached to this node as positive or negative inputs.
        /// </summary>
        /// <returns>Returns the array of bools containing the inputs where the state is to be calculated</returns>
        public List<BoolNode> getPosInputs()
        {
            return posInputs;
        }
        public List<BoolNode> getPosOutputs()
        {
            return posOutputs;
        }

        public List<BoolNode> getNegOutputs()
        {
            return negOutputs;
        }
        public List<BoolNode> getNegInputs()
        {
            return negInputs;
        }

        /// <summary>
        /// Remove connections to all other nodes
        /// </summary>
        public void removeConnections()  {
            foreach (BoolNode node in negOutputs) {
                node.removeNegInput(this);
            }

            foreach (BoolNode node in negInputs) {
                node.removeNegOutput(this);
            }

            foreach(BoolNode node in posOutputs) {
                node.removePosInput(this);
            }

            foreach (BoolNode node in posInputs) {
                node.removePosOutput(this);
            }
        }


		void removeNegInput(BoolNode node) {
			negInputs.Remove(node);
            num_inputs--;
		}

		void removeNegOutput(BoolNode node) {
			negOutputs.Remove(node);
		}

		void removePosInput(BoolNode node) {
			posInputs.Remove(node);
            num_inputs--;
		}

		void removePosOutput(BoolNode node) {
			posOutputs.Remove(node);
		}

        /// <summary>
        /// These index overloads also change the neighbour, and num_inputs on whichever end loses
        /// an input.
        /// </summary>
        public void removeNegInput(int index){
            negInputs[index].negOutputs.Remove(this);
            negInputs.RemoveAt(index);
            num_inputs--;
        }

        public void removePosInput(int index){
            posInputs[index].posOutputs.Remove(this);
            posInputs.RemoveAt(index);
            num_inputs--;
        }

        public int getNumInputs()
        {
            return num_inputs;
        }

        public void setName(String Tname) {
            name = Tname;
        }

        public void removeNegOutput(int index){
            negOutputs[index].negInputs.Remove(this);
            negOutputs[index].num_inputs--;
            negOutputs.RemoveAt(index);
        }

        public void removePosOutput(int index){
            posOutputs[index].posInputs.Remove(this);
            posOutputs[index].num_inputs--;
            posOutputs.RemoveAt(index);
        }

        public bool getF(int state)
        {
            return false;
        }

        #endregion

        #endregion       
        #region Draw Functions

        /// <summary>
        /// This function will draw all the lines attached to the Node, in <paramref name="g"/>
        /// </summary>
        /// <param name="g">The surface on which the bool is to be drawn</param>
        /// <returns></returns>
        public void DrawLines(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

			Color blue = Color.DarkBlue;
			Color red = Color.Red;

			Pen pen1 = new Pen(blue, 3);
			Pen pen2 = new Pen(blue, 3);

			int ellipsesize = 23;

			//inputs
			if (posInputs != null) {
				foreach (BoolNode pInput in posInputs) {

					Pen pen3 = new Pen(blue, 6);
					pen3.EndCap = LineCap.ArrowAnchor;

					if (pInput == this) {
                        Rectangle newRect = new Rectangle(getLocation().X - 45, getLocation().Y - 45, 50, 50);
                        g.DrawEllipse(pen1, newRect);

                        g.DrawLine(pen3, new Point(newRect.Location.X + 8, newRect.Location.Y + 6), new Point(newRect.Location.X + 9, newRect.Location.Y + 5));
					}

					pen1 = new Pen(blue, 4);
					// The line starts 23 px down and right of the input's centre, so it does not
					// start under the input node itself.
					g.DrawLine(pen1, new Point(pInput.getLocation().X + ellipsesize, pInput.getLocation().Y + ellipsesize), getLocation());

					pen2 = new Pen(blue, 4);
					pen2.EndCap = LineCap.ArrowAnchor;

					Point middlePoint = new Point(((pInput.getLocation().X + ellipsesize) + getLocation().X) / 2, ((pInput.getLocation().Y + ellipsesize) + getLocation().Y) / 2);
					g.DrawLine(pen2, new Point(pInput.getLocation().X + ellipsesize, pInput.getLocation().Y + ellipsesize), middlePoint);
				}
			}

			if (negInputs != null) {
				foreach (BoolNode nInput in negInputs) {

					pen1 = new Pen(red, 4);

					Pen pen3 = new Pen(red, 6);
					pen3.EndCap = LineCap.ArrowAnchor;


					if (nInput == this) {
                        Rectangle newRect = new Rectangle(getLocation().X - 45, getLocation().Y - 45, 50, 50);
                        g.DrawEllipse(pen1, newRect);

                        g.DrawLine(pen3, new Point(newRect.Location.X + 8, newRect.Location.Y + 6), new Point(newRect.Location.X + 9, newRect.Location.Y + 5));
					}

                    g.DrawLine(pen1, new Point(nInput.getLocation().X + ellipsesize, nInput.getLocation().Y + ellipsesize), getLocation());

					pen2 = new Pen(red, 4);
					pen2.EndCap = LineCap.ArrowAnchor;

                    Point middlePoint = new Point(((nInput.getLocation().X + ellipsesize) + getLocation().X) / 2, ((nInput.getLocation().Y + ellipsesize) + getLocation().Y) / 2);
                    g.DrawLine(pen2, new Point(nInput.getLocation().X + ellipsesize, nInput.getLocation().Y + ellipsesize), middlePoint);
				}
			}
        }

        public int CompareTo(object obj) {
            BoolNode ab = (BoolNode)obj;
            // Compares uids as numbers, so uid 9 sorts before uid 10.
            return this.uid.CompareTo(ab.uid);
        }

        /// <summary>
        /// This function checks whether the Node has any inputs
        /// </summary>
        /// <returns>True if has inputs, false otherwise</returns>
        /// 
        public bool hasInputs() {
            if (posInputs.Count + negInputs.Count > 0) {
                return true;
            }

            return false;

        }


        /// <summary>
        /// This function will draw the node in <paramref name="g"/>
        /// </summary>
        /// <param name="g">The surface on which the bool is to be drawn</param>
        /// <returns></returns>
        /// 


        public void Draw(Graphics g)
        {
            // A node whose centre has X or Y equal to 25 is not drawn.
            if (getLocation().X == 25 || getLocation().Y == 25) return;

            // Make it smooth!
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Pen p = new Pen(color, 3);

            //selection of nodes - draw boxes
            if (selected) {
                p.DashStyle = DashStyle.Dot;
                g.DrawRectangle(p, rectangle);
                p.DashStyle = DashStyle.Solid;
            }
           
            g.FillEllipse(new SolidBrush(Color.LightSteelBlue), rectangle);
            g.DrawEllipse(p, rectangle);


            Font font = new Font("Courier New", 10, FontStyle.Bold);
            SolidBrush brush = new SolidBrush(Color.Black);


            // Nodes with a custom formula show an underlined name.
            if (custom) {
                font = new Font(font, FontStyle.Underline);
                
            }

            
            int locationX = getLocation().X - this.rectangle.Width / 4;
            int locationY = getLocation().Y - this.rectangle.Width / 4;

            
            // The text is shifted left 2 px per character, up to 22 px, and only the first 9
            // characters are drawn.
            int adjust = 2 * name.Length;

            string tempString = name;
            if (name.Length > 9) {
                tempString = name.Remove(9);
            }
            
            if (adjust > 22) { adjust = 22; }
            
            g.DrawString(tempString, font, brush,
                locationX-adjust, locationY + 10 );

            p.Dispose();
        }

        #endregion

    }
}
