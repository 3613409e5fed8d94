/*
 * Tests of the truth-table editor for a node's custom formula. Each test builds a FormulaControl
 * directly from a node and reads its private grid, whose rows list input combinations and whose
 * last column holds the output. Clicking button1 writes that column back as the node's formula.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Boolean_Prototype.Tests
{
    public class FormulaControlTests
    {
        // FormulaUIEditor opens the Custom drop-down with a FormulaControl built from the node.
        static DataGridView OpenTable(BoolNode node, out FormulaControl control)
        {
            control = new FormulaControl(node);
            return Window.Field<DataGridView>(control, "formulaGrid");
        }

        [Fact]
        public void SaveWritesTheOutputColumnToTheNodesFormula()
        {
            Window w = new Window();
            BoolNode a = w.AddNode(50, 50);
            BoolNode b = w.AddNode(250, 50);
            w.Link("posLineToolStripButton", a, b);
            b.Default = false;

            FormulaControl control;
            DataGridView grid = OpenTable(b, out control);
            // With a single input, column 1 is the output; row 0 has a off and row 1 has a on.
            grid[1, 0].Value = "X";
            grid[1, 1].Value = "yes";
            Window.Field<Button>(control, "button1").PerformClick();

            // As read back here, "X" is stored lowercase and "yes" as "0".
            Assert.Equal(new[] { "x", "0" }, b.getFormula());

            // A second input doubles the table, and the saved rows still fill it.
            BoolNode c = w.AddNode(150, 250);
            w.Link("posLineToolStripButton", c, b);
            OpenTable(b, out control);
            Window.Field<Button>(control, "button1").PerformClick();
            // Rows 0 and 1 keep their saved values by position; rows 2 and 3 have the first input
            // on, so their defaults are 1.
            Assert.Equal(new[] { "x", "0", "1", "1" }, b.getFormula());
        }

        [Fact]
        public void TableListsInputsPositiveFirstWithDefaultOutputs()
        {
            Window w = new Window();
            BoolNode a = w.AddNode(50, 50);
            BoolNode b = w.AddNode(250, 50);
            BoolNode c = w.AddNode(150, 250);
            a.Name = "A";
            b.Name = "B";
            w.Link("negLineToolStripButton", a, c);
            w.Link("posLineToolStripButton", b, c);
            c.Default = false;
            // An empty formula makes every row of the table show its default output.
            c.setFormula(new string[0]);

            FormulaControl control;
            DataGridView grid = OpenTable(c, out control);

            // Positive inputs come before negative ones in the headers, and row indexes count in
            // binary over the input columns, first column most significant, so row 1 has B off and
            // A on.
            Assert.Equal(new[] { "B (+)", "A (-)", "f(x)" }, grid.Columns.Cast<DataGridViewColumn>().Select(col => col.HeaderText));
            // Positive minus negative active inputs: above 0 gives 1, below 0 gives 0, a tie and
            // the all-off row give x.
            Assert.Equal(new[] { "00x", "010", "101", "11x" },
                Enumerable.Range(0, 4).Select(row => string.Concat(grid[0, row].Value, grid[1, row].Value, grid[2, row].Value)));
        }
    }
}
