namespace Boolean_Prototype
{
    partial class FastAttractor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fastGrid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.fastGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // fastGrid
            // 
            this.fastGrid.AllowUserToAddRows = false;
            this.fastGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.fastGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.fastGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.fastGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastGrid.Location = new System.Drawing.Point(0, 0);
            this.fastGrid.Name = "fastGrid";
            this.fastGrid.Size = new System.Drawing.Size(581, 372);
            this.fastGrid.TabIndex = 1;
            // 
            // FastAttractor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 372);
            this.Controls.Add(this.fastGrid);
            this.Name = "FastAttractor";
            this.Text = "Singleton Attractor States";
            this.Load += new System.EventHandler(this.FastAttractor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fastGrid)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView fastGrid;
    }
}
