namespace Boolean_Prototype
{
	partial class FormulaControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.formulaGrid = new System.Windows.Forms.DataGridView();
			this.noinputLabel = new System.Windows.Forms.Label();
			this.defaultLabel = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.formulaGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// formulaGrid
			// 
			this.formulaGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.formulaGrid.Location = new System.Drawing.Point(0, 0);
			this.formulaGrid.Margin = new System.Windows.Forms.Padding(0);
			this.formulaGrid.Name = "formulaGrid";
			this.formulaGrid.Size = new System.Drawing.Size(357, 199);
			this.formulaGrid.TabIndex = 3;
			// 
			// noinputLabel
			// 
			this.noinputLabel.AutoSize = true;
			this.noinputLabel.Location = new System.Drawing.Point(0, 0);
			this.noinputLabel.Name = "noinputLabel";
			this.noinputLabel.Size = new System.Drawing.Size(252, 13);
			this.noinputLabel.TabIndex = 4;
			this.noinputLabel.Text = "You must have atleast one input to define a formula.";
			this.noinputLabel.Visible = false;
			// 
			// defaultLabel
			// 
			this.defaultLabel.AutoSize = true;
			this.defaultLabel.Location = new System.Drawing.Point(0, 0);
			this.defaultLabel.Name = "defaultLabel";
			this.defaultLabel.Size = new System.Drawing.Size(246, 13);
			this.defaultLabel.TabIndex = 5;
			this.defaultLabel.Text = "This node is currently set to use the default formula";
			this.defaultLabel.Visible = false;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(0, 202);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 6;
			this.button1.Text = "Save";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// FormulaControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.button1);
			this.Controls.Add(this.defaultLabel);
			this.Controls.Add(this.noinputLabel);
			this.Controls.Add(this.formulaGrid);
			this.Name = "FormulaControl";
			this.Size = new System.Drawing.Size(401, 254);
			this.Load += new System.EventHandler(this.FormulaControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.formulaGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.DataGridView formulaGrid;
		private System.Windows.Forms.Label noinputLabel;
		private System.Windows.Forms.Label defaultLabel;
		private System.Windows.Forms.Button button1;
	}
}
