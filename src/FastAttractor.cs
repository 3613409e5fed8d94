/*
 * Lists the singleton attractors of the drawn network: the states in which every node's next value
 * equals its current one. FillTable walks every combination of node values as a binary string, one
 * digit per node in list order. For each node it computes the next value from a vote over its
 * linked inputs or, for a node that is not Default, from its formula table, and it drops the state
 * at the first node that would change. States that survive become rows of fastGrid, whose columns
 * are the nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace Boolean_Prototype
{
    public partial class FastAttractor : Form
    {
        /// <summary>
        /// Source of the node list; FillTable reads it on each call, so calling it again reflects
        /// edits to the network.
        /// </summary>
        private DrawArea drawArea1;

        public FastAttractor(DrawArea DrawArea1)
        {
            drawArea1 = DrawArea1;
            InitializeComponent();
            FillTable();
        }

        /// <summary>
        /// Collects the remainders, least significant digit first, then reverses them: 6 gives
        /// 0,1,1, read back as 110. Zero is handled separately because the loop would leave the
        /// string empty.
        /// </summary>
        private string decToBinary(long Decimal)
        {
            if (Decimal == 0)
                return "0";
            string res = "";

            while (Decimal > 0)
            {
                long i = Decimal % 2;
                res = res + i;
                Decimal = Decimal / 2;
            }
            char[] carray = res.ToCharArray();
            Array.Reverse(carray);
            res = new string(carray);

            return res;
        }

        public void FillTable()
        {
            // Rows and columns are both cleared so a repeat call rebuilds the table for the
            // current node set.
            fastGrid.Rows.Clear();
            fastGrid.Columns.Clear();
            List<BoolNode> BNodesList = drawArea1.getBNL();
            int nodeCount = 0;
            foreach (BoolNode node in BNodesList) //Creates the columns of the table.
            {
                fastGrid.Columns.Add(node.getName(), node.getName());
                nodeCount = nodeCount + 1;
            }

            int correctI;
            // Enumerates all 2^nodeCount states of the nodes; with 3 nodes i runs 0..7.
            // The count doubles per node, and beyond about 31 nodes the int counter cannot cover
            // the range.
            for (int i = 0; i <= Math.Pow(2, nodeCount) - 1; i++) //Steps through all possible permutations.
            {


                bool found = true;
                int index = 0;
                string target = decToBinary(i);

                while (target.Length < nodeCount) //Zero-pads the permutation until the target string is the same length as the number of columns.
                                               //This gives us our given state in its entirety. 
                {
                    target = "0" + target;
                }
                Console.WriteLine("checking row " + target);
                // Each pass checks one node: index is that node's position in the list and c is
                // its current value in this state.
                foreach (char c in target) //Iterates character by character down the target string.
                {
                    string line = "";
                    // One entry per node in the list: 0 if it is a negative input of the node
                    // under test, 1 if positive, 2 if unlinked; the negative list is checked
                    // first, so a node in both counts as negative.
                    int[] linkTypes = new int[nodeCount];
                    int nodeIndex = 0;
                    foreach (BoolNode nodeX in BNodesList)
                    {
                        linkTypes[nodeIndex] = 2;
                        if (drawArea1.getBNL()[index].getNegInputs().Contains(nodeX))
                        {
                            linkTypes[nodeIndex] = 0;
                            nodeIndex++;
                        }
                        else if (drawArea1.getBNL()[index].getPosInputs().Contains(nodeX))
                        {
                            linkTypes[nodeIndex] = 1;
                            nodeIndex++;
                        }
                        else
                        {
                            nodeIndex++;
                        }
                    }
                    // Each input at 1 adds one to the score if it is positive and subtracts one if
                    // it is negative. A positive score gives 1, a negative one gives 0, and zero
                    // keeps the node's current value: with one positive and one negative input
                    // both at 1, the node holds.
                    int score = 0;
                    string current_state = "";
                    int my_index = 0;
                    foreach (char b in target)
                    {
                        // The vote only advances while getCustomValue returns an empty string for
                        // the digits of the linked inputs gathered so far in current_state.
                        if (BNodesList[index].getCustomValue(current_state) == "")
                        {
                            if (target[my_index] == '1')
                            {
                                if (linkTypes[my_index] == 0)
                                {
                                    score--;
                                }
                                if (linkTypes[my_index] == 1)
                                {
                                    score++;
                                }
                            }
                            if (linkTypes[my_index] != 2)
                            {
                                current_state = current_state + target[my_index].ToString();
                            }
                            my_index++;
                        }
                        line = c.ToString();
                        if (score > 0)
                        {
                            line = "1";
                        }
                        if (score < 0)
                        {
                            line = "0";
                        }
                    }
                   
                    if (!BNodesList[index].Default)
                    {
                        // The row is read from the node's own input values, in FormulaControl's
                        // column order: positive inputs, then negative, the first column as the
                        // most significant bit. Inputs B (+) = 1 and C (-) = 0 give row 2 (10).
                        correctI = 0;
                        foreach (BoolNode input in BNodesList[index].getPosInputs().Concat(BNodesList[index].getNegInputs()))
                            correctI = correctI * 2 + (target[BNodesList.IndexOf(input)] - '0');
                        Console.WriteLine("rows:" + Math.Pow(2, nodeCount) + "columns " + nodeCount + "correctI: " + correctI);
                        Console.WriteLine("row_number number:" + i);
                        Console.WriteLine("formula:");
                        foreach (string formula1 in BNodesList[index].getFormula())
                        {
                            Console.WriteLine(formula1);
                        }
                        // The formula entry for that row replaces the vote result, so nodes that
                        // are not Default ignore the score.
                        line = BNodesList[index].getFormula()[correctI];
                    }
                    


                    Console.WriteLine("Comparing " + line + " and " + c);
                    // One node that would change its value means the state is not fixed, so the
                    // remaining nodes are not checked.
                    if (line != c.ToString())
                    {
                        found = false;
                        break;
                    }
                    index++;
                }
                
                // Each digit of the fixed state goes into its node's column, in the order the
                // columns were added.
                if (found)
                {
                    index = 0;
                    string[] toadd = new string[nodeCount];
                    Console.WriteLine("found singleton at " + target);
                    foreach (char c in target)
                    {
                        toadd[index] = c.ToString();
                        index++;
                    }
                    fastGrid.Rows.Add(toadd);
                }
                
            }
        }

        private void FastAttractor_Load(object sender, EventArgs e)
        {

        }
    }
}
