/*
 * Shows a node's truth table in a drop-down grid and writes the chosen outputs back into the
 * node's formula array. customFormula builds one column per input, positive inputs first, then an
 * f(x) column, and one row per input combination; f(x) comes from the node's stored formula where
 * it has an entry and from a weighted vote otherwise. save reads the f(x) column back into an
 * array indexed by row number, so stored entries line up with the rows on the next rebuild. When
 * the node has no inputs or uses the default formula, the grid is hidden and a label is shown
 * instead.
 */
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
		/// <summary>
		/// Static, so the draw area given to the designer constructor is shared by every instance,
		/// including those built from a node; update repaints it.
		/// </summary>
		static DrawArea drawArea1;

		//for designer
		public FormulaControl(DrawArea drawArea) {
			drawArea1 = drawArea;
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
			// Applied only to the input columns; the f(x) column is added after the style is
			// assigned and keeps the grid's default look.
			style.Alignment = DataGridViewContentAlignment.BottomCenter;
			style.BackColor = Color.LightGray;
			style.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			style.ForeColor = Color.White;
			style.SelectionBackColor = SystemColors.Highlight;
			style.SelectionForeColor = Color.Navy;
			style.WrapMode = DataGridViewTriState.True;

			// The grid and labels exist only after InitializeComponent, so the table is built
			// last.
			customFormula();
		}

		public string[] getFormula() {
			return currentNode.getFormula();
		}

		public void setNode(BoolNode b) {
			currentNode = b;
		}

		/// <summary>
		/// Row i of the grid becomes entry i of the formula array, and the last grid row, the
		/// grid's row for new entries, is left out of both.
		/// </summary>
		private void save() {
			//make a string array
			string[] newformula = new string[formulaGrid.Rows.Count - 1];
			string formulaBit;
			//for each row
			for (int row = 0; row < formulaGrid.Rows.Count - 1; row++) {

				formulaBit = formulaGrid[formulaGrid.Columns.Count - 1, row].Value.ToString();

				// Upper-case X is stored as x, and any other text, empty included, becomes 0.
				if (formulaBit == "X") {
					formulaBit = "x";
				}

				if (formulaBit == "0" || formulaBit == "1" || formulaBit == "x") {
					newformula[row] = formulaBit;
				}
				else {
					newformula[row] = "0";
				}

			}
			currentNode.setFormula(newformula);


			Console.WriteLine("written to custom formula:");
			foreach (string st in newformula) {
				Console.WriteLine(st);
			}
			
		}

		private void formulaGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			save();

		}

		private void update() {
			drawArea1.Invalidate();
			drawArea1.Refresh();
			drawArea1.Update();
			customFormula();
		}

		public void customFormula() {
			formulaGrid.Rows.Clear();
			formulaGrid.Columns.Clear();

			int numInputColumns = 0;
			foreach (BoolNode posi in currentNode.getPosInputs()) {
				formulaGrid.Columns.Add(posi.getName() + " (+)", posi.getName() + " (+)");
				numInputColumns++;
			}

			foreach (BoolNode negi in currentNode.getNegInputs()) {
				formulaGrid.Columns.Add(negi.getName() + " (-)", negi.getName() + " (-)");
				numInputColumns++;
			}

			int rows = (int)Math.Pow(2, numInputColumns);

			Console.WriteLine("will produce " + rows.ToString() + "rows and " + numInputColumns.ToString() + " columns");
			int[] modifier = new int[numInputColumns];

			int a = 0;
			foreach (BoolNode posi in currentNode.getPosInputs()) {
				// 1 marks a positive input and 0 a negative one, in column order, so modifier[q]
				// matches the q-th character of a row's bit pattern.
				modifier[a] = 1;
				a++;
			}

			foreach (BoolNode negi in currentNode.getNegInputs()) {
				modifier[a] = 0;
				a++;
			}

			foreach (DataGridViewColumn dgvc in formulaGrid.Columns) {
				dgvc.DefaultCellStyle = style;
			}
			formulaGrid.Columns.Add("f(x)", "f(x)");

			for (int w = 0; w < rows; w++) {
				int sum = 0;

				string binaryc = decToBinary(w);
				// Padding to the column count keeps bit q under column q; the first character is
				// the most significant bit, so row 2 of a two-input table reads 10.
				while (binaryc.Length < numInputColumns) {
					binaryc = "0" + binaryc;
				}

				//debug to view table
				Console.WriteLine(binaryc);

				string[] bitstostrings = new string[binaryc.Length+1];
				int q = 0;

			
				//foreach bit turn to strings and modify sum
				foreach(char bit in binaryc) {
					if (bit == '1') {
						if (modifier[q] == 0) {
							sum--;
						}
						else {
							sum++;
						}
					}
					bitstostrings[q] = bit.ToString();
					q++;
				}
				bitstostrings[q] = "x";

				// The suggestion follows the sign of the sum: with positive A and negative B, row
				// 2 (10) gives 1, row 1 (01) gives 0 and row 3 (11) sums to 0, giving x. Row 0 is
				// always x.
				if (sum > 0) {
					bitstostrings[q] = "1";
				}
				if (sum < 0) {
					bitstostrings[q] = "0";
				}
				if (sum == 0) {
					bitstostrings[q] = "x";
				}
				if (w == 0) {
					bitstostrings[q] = "x";
				}

				// A stored entry for this row replaces the suggestion, so a saved formula survives
				// a rebuild while the row count still covers it.
				if (currentNode.getFormula() != null) {
					if (bitstostrings.Length > q && currentNode.getFormula().Length > w) {
						bitstostrings[q] = currentNode.getFormula()[w];
					}						
				}

				formulaGrid.Rows.Add(bitstostrings);
				}
           
			formulaGrid.Visible = true;
			noinputLabel.Visible = false;
			defaultLabel.Visible = false;
			button1.Visible = true;



			// The 43 and 22 pixels leave room for the row headers and the column header around the
			// cells. The widths are summed here, as Mono's GetColumnsWidth always returns 0.
			formulaGrid.Width = formulaGrid.Columns.Cast<DataGridViewColumn>().Sum(column => column.Width) + 43;
			formulaGrid.Height = formulaGrid.Rows.GetRowsHeight(DataGridViewElementStates.Visible) + 22;

			
			button1.SetBounds(button1.Location.X, formulaGrid.Height, button1.Width, button1.Height);
			this.ClientSize = new Size(formulaGrid.ClientSize.Width, formulaGrid.ClientSize.Height + 30);

			//if no columns
			if (numInputColumns == 0) {
				button1.Visible = false;
				formulaGrid.Visible = false;
				noinputLabel.Visible = true;
				defaultLabel.Visible = false;
				this.ClientSize = noinputLabel.Size;
			}

			// Checked last, so a default-formula node shows its label even when it also has no
			// inputs.
			if (currentNode.Default) {
				button1.Visible = false;
				formulaGrid.Visible = false;
				noinputLabel.Visible = false;
				defaultLabel.Visible = true;
				this.ClientSize = defaultLabel.Size;
			}


		}

		/// <summary>
		/// Collects remainders least significant first, then reverses: 6 gives 0,1,1 and then 110.
		/// Zero is returned up front because the loop would not run.
		/// </summary>
		private string decToBinary(long Decimal) {
			if (Decimal == 0)
				return "0";

			long remainder;
			char[] t;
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

		

		private void FormulaControl_Load(object sender, EventArgs e)
		{
			customFormula();

		}

		private void button1_Click(object sender, EventArgs e)
		{
			save();
		}



	}
}
