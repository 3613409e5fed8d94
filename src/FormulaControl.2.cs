using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Boolean_Prototype
{
	public partial class FormulaControl : UserControl
	{
		BoolNode currentNode;
		DataGridViewCellStyle style;
		static DrawArea drawArea1;

		#region Setup/Load methods
		//for designer
		public FormulaControl(DrawArea drawAreaa1) {
			drawArea1 = drawAreaa1;
		}

		public FormulaControl(BoolNode currentNode)
		{
			this.currentNode = currentNode;

			//the default designer initialisation
			InitializeComponent();

			//make the formula grid header allow styling
			formulaGrid.EnableHeadersVisualStyles = false;

			//initiate the style and apply it to the current node
			style = new DataGridViewCellStyle();
			style.Alignment = DataGridViewContentAlignment.BottomCenter;
			style.BackColor = Color.LightGray;
			style.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			style.ForeColor = Color.White;
			style.SelectionBackColor = SystemColors.Highlight;
			style.SelectionForeColor = Color.Navy;
			style.WrapMode = DataGridViewTriState.True;

			customFormula();
		}

		//sets up custom formula
		public void customFormula() {

			//clear formula table
			formulaGrid.Rows.Clear();
			formulaGrid.Columns.Clear();

			//total number of inputs
			int inputSum = 0;

			//get +ve inputs and add to formulagrid
			foreach (BoolNode posi in currentNode.getPosInputs()) {
				formulaGrid.Columns.Add(posi.getName() + " (+)", posi.getName() + " (+)");
				inputSum++;
			}

			//get -ve inputs and add to formulagrid
			foreach (BoolNode negi in currentNode.getNegInputs()) {
				formulaGrid.Columns.Add(negi.getName() + " (-)", negi.getName() + " (-)");
				inputSum++;
			}

			//number of rows determined by 2^input
			int rows = (int)Math.Pow(2, inputSum);

			Console.WriteLine("will produce " + rows.ToString() + "rows and " + inputSum.ToString() + " columns");
			// Holds one sign per input column: 1 for a positive input, 0 for a negative one, in
			// column order.
			int[] modifier = new int[inputSum];

			//index of columns, in the order +ve then -ve to keep ease
			int a = 0;

			//make excitatory inputs 1
			foreach (BoolNode posi in currentNode.getPosInputs()) {
				modifier[a] = 1;
				a++;
			}

			//make inhibitory inputs 0
			foreach (BoolNode negi in currentNode.getNegInputs()) {
				modifier[a] = 0;
				a++;
			}

			//apply style to columns
			foreach (DataGridViewColumn dgvc in formulaGrid.Columns) {
				dgvc.DefaultCellStyle = style;
			}

			//add output state
			formulaGrid.Columns.Add("f(x)", "f(x)");

			for (int w = 0; w < rows; w++) {
				int sum = 0;

				//get binary representation
				string binaryc = decToBinary(w);
				while (binaryc.Length < inputSum) {
					binaryc = "0" + binaryc;
				}

				//debug to view table
				Console.WriteLine(binaryc);

				//set up our row with placeholder
				string[] bitstostrings = new string[binaryc.Length + 1];

				//adds sum and writes row to be input
				int q = 0;
				foreach (char bit in binaryc.ToCharArray()) {
					if (binaryc.ToCharArray()[q].ToString() == "1") {
						if (modifier[q] == 0) {
							sum--;
						}
						else {
							sum++;
						}
					}
					bitstostrings[q] = binaryc.ToCharArray()[q].ToString();
					q++;
				}
				// The default is positive minus negative active inputs. With 110 and signs 1,0,0
				// the sum is 1-1=0, which gives "x".
				bitstostrings[q] = "x";

				//output determine
				if (sum > 0) {
					bitstostrings[q] = "1";
				}
				if (sum < 0) {
					bitstostrings[q] = "0";
				}
				if (sum == 0) {
					bitstostrings[q] = "x";
				}
				// The all-off row always defaults to "x".
				if (w == 0) {
					bitstostrings[q] = "x";
				}

				//put current custom formula in
				if (currentNode.getFormula() != null) {
					if (bitstostrings.Length > q && currentNode.getFormula().Length > w) {
						bitstostrings[q] = (currentNode.getFormula()[w]);
					}
				}

				//write to table
				formulaGrid.Rows.Add(bitstostrings);
			}

			//visibility
			formulaGrid.Visible = true;
			noinputLabel.Visible = false;
			defaultLabel.Visible = false;
			button1.Visible = true;

			//adjust size
			formulaGrid.Width = formulaGrid.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) + 43;
			formulaGrid.Height = formulaGrid.Rows.GetRowsHeight(DataGridViewElementStates.Visible) + 22;
			button1.SetBounds(button1.Location.X, formulaGrid.Height, button1.Width, button1.Height);
			this.ClientSize = new Size(formulaGrid.ClientSize.Width, formulaGrid.ClientSize.Height + 30);

			#region current node formula not "custom"
			//if no columns
			if (inputSum == 0) {
				//hide and show appropriate labels
				button1.Visible = false;
				formulaGrid.Visible = false;
				noinputLabel.Visible = true;
				defaultLabel.Visible = false;
				this.ClientSize = noinputLabel.Size;
			}

			//if default show appropriate labels
			if (currentNode.Default) {
				button1.Visible = false;
				formulaGrid.Visible = false;
				noinputLabel.Visible = false;
				defaultLabel.Visible = true;
				this.ClientSize = defaultLabel.Size;
			}
			#endregion
		}

		#endregion Setup/Load methods

		#region main methods

		//gets the formula
		public string[] getFormula() {
			return currentNode.getFormula();
		}

		//set the current node
		public void setNode(BoolNode b) {
			currentNode = b;
		}

		//save the current formulagrid to customformula
		private void save() {
			//make a string array the size of the amount of rows
			string[] newformula = new string[formulaGrid.Rows.Count];
			string formulaBit;
			//for each row get last cell value
			for (int row = 0; row < formulaGrid.Rows.Count - 1; row++) {

				//last cell value depends on column size which is Columns.Count - 1
				formulaBit = formulaGrid[((formulaGrid.Columns.Count - 1)), row].Value.ToString();

				//valid values are "0", "1", "x"
				if (formulaBit == "X") {
					formulaBit = "x";
				}

				//assume that the field has been edited validity checking
				if (formulaBit == "0" || formulaBit == "1" || formulaBit == "x") {
					newformula[row] = formulaBit;
				}
				else {
					//if invalid, treat it as 0
					newformula[row] = "0";
				}
			}

			//write to the node custom formula
			currentNode.setFormula(newformula);

			//debug
			Console.WriteLine("written to custom formula:");
			foreach (string st in newformula) {
				Console.WriteLine(st);
			}
			
		}

		//redraw the area and rebuild the table
		private void update() {
			drawArea1.Invalidate();
			drawArea1.Refresh();
			drawArea1.Update();
			customFormula();
		}
		#endregion main methods

		#region Helper functions

		/// <summary>
		/// Returns base-2 digits without leading zeros. For example, 5 gives "101" and 0 gives "0".
		/// </summary>
		private string decToBinary(long Decimal) {
			//ignore below if 0
			if (Decimal == 0)
				return "0";

			//otherwise convert to binary base 2
			long remainder;
			char[] t;		//character array
			string binaryRepresentation = "";

			for (; Decimal > 0; Decimal = Decimal / 2) {
				remainder = Decimal % 2;
				binaryRepresentation = binaryRepresentation + remainder;
			}

			//revese the string
			t = binaryRepresentation.ToCharArray();
			Array.Reverse(t);
			binaryRepresentation = new string(t);

			return binaryRepresentation;
		}
		#endregion

		#region Button and event handlers

		//when value changed update the content
		private void formulaGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Every cell edit rewrites the whole formula array on the node.
			save();
		}

		private void FormulaControl_Load(object sender, EventArgs e)
		{
			//update the form
			customFormula();
		}

		//when button save is clicked, save the content
		private void button1_Click(object sender, EventArgs e)
		{
			save();
		}
		#endregion



	}
}
