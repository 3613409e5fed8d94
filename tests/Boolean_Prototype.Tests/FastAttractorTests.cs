/*
 * Tests of the singleton attractor table. Each test builds a small network through the Window
 * helper, creates a FastAttractor without showing it and reads its private grid. Each grid row is
 * joined into one string with a character per node in column order, so a whole table compares as a
 * short string array.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Boolean_Prototype.Tests
{
    public class FastAttractorTests
    {
        // Analysis > Singleton attractors shows new FastAttractor(drawArea1).
        static DataGridView OpenTable(Window w)
        {
            return Window.Field<DataGridView>(new FastAttractor(w.DrawArea), "fastGrid");
        }

        static string[] Rows(DataGridView grid)
        {
            // Cell values are concatenated in column order, so a row with A off and B on reads
            // "01".
            return grid.Rows.Cast<DataGridViewRow>().Select(row => string.Concat(row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value))).ToArray();
        }

        [Fact]
        public void ListsTheFixedStatesOfADefaultNetwork()
        {
            Window w = new Window();
            BoolNode a = w.AddNode(50, 50);
            BoolNode b = w.AddNode(250, 50);
            a.Name = "A";
            b.Name = "B";
            w.Link("posLineToolStripButton", a, a);
            w.Link("negLineToolStripButton", b, a);
            w.Link("posLineToolStripButton", a, b);

            DataGridView grid = OpenTable(w);
            // State 10 is absent because A is B's only input, positive and on, which turns B to 1;
            // in the other three states no node changes.
            Assert.Equal(new[] { "00", "01", "11" }, Rows(grid));
            Assert.Equal(new[] { "A", "B" }, grid.Columns.Cast<DataGridViewColumn>().Select(col => col.HeaderText));
        }

        [Fact]
        public void ReadsACustomFormulaRowFromTheNodesOwnInput()
        {
            Window w = new Window();
            BoolNode a = w.AddNode(50, 50);
            BoolNode b = w.AddNode(250, 50);
            w.Link("posLineToolStripButton", b, a);
            w.Link("posLineToolStripButton", a, b);
            a.Default = false;
            a.setFormula(new[] { "1", "0" });

            // 00 and 11 fail A's own rows, which map B off to 1 and B on to 0, and 10 fails
            // because B follows its positive input A, leaving only 01.
            Assert.Equal(new[] { "01" }, Rows(OpenTable(w)));
        }

        [Fact]
        public void ReadsCustomRowsPositiveInputsFirstMostSignificantFirst()
        {
            Window w = new Window();
            BoolNode a = w.AddNode(50, 50);
            BoolNode b = w.AddNode(250, 50);
            BoolNode c = w.AddNode(150, 250);
            w.Link("negLineToolStripButton", b, a);
            w.Link("posLineToolStripButton", c, a);
            // Columns C (+), B (-): A becomes C and not B.
            a.Default = false;
            a.setFormula(new[] { "0", "0", "1", "0" });

            // B and C have no inputs, so each of their four value pairs gives one row, with A
            // fixed to C and not B.
            Assert.Equal(new[] { "000", "010", "011", "101" }, Rows(OpenTable(w)));
            // The key lists input values in column order, C then B, so "10" is row 2 of the
            // formula, its only 1.
            Assert.Equal("1", a.getCustomValue("10"));
        }
    }
}
