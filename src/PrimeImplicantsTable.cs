/*
 * Minimises the Boolean function computed at one gate of a LogicGates circuit by the
 * Quine–McCluskey method. The constructor evaluates the gate on every input combination through
 * CalculateOutput, merges the true minterms into prime implicants held in List, and then builds
 * PITable with one row per true minterm and one column per prime. Minimalfunction runs after the
 * constructor: it moves essential primes out of List and the table, lets MinimalRecursion choose
 * the cheapest cover of the remaining rows, and prints both groups as a sum of products. An
 * implicant is an int array holding 1, 0 or -1 (either value) per input wire, and wire j is
 * printed as letter 'A'+j, primed when 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TheLogicSimulator
{
    public class PrimeImplicantsTable
    {
        /// <summary>
        /// The circuit that is evaluated; G below is the index of the gate whose function is
        /// minimised.
        /// </summary>
        private LogicGates LG;
        private int G;
        /// <summary>
        /// Current table size, kept in step with PITable each time a row or column is removed.
        /// </summary>
        private int PITrows, PITcolumns;
        private bool[,] PITable;
        /// <summary>
        /// Head node of the prime implicant list; real entries start at List.Next, and column j of
        /// PITable is the j-th of them.
        /// </summary>
        private PrimeImplicantsList List;
        /// <summary>
        /// GeneratePrimeImplicantsTable reads List, so the two calls must run in this order.
        /// </summary>
        public PrimeImplicantsTable(LogicGates LG, int G)
        {
            this.LG = LG;
            this.G = G;
            GeneratePrimeImplicants();
            GeneratePrimeImplicantsTable();
        }
        /// <summary>
        /// Bit order follows DecimalToBinary, so index 0 is the most significant bit: with 3 wires,
        /// i = 6 gives {1,1,0}, which is A B C'.
        /// </summary>
        private void GeneratePrimeImplicants()
        {
            int NumOfWires = LG.NumOfWiresForOutput(G);
            int TruthTableSize = (int)Math.Pow(2, NumOfWires);
            bool[] B = new bool[NumOfWires];
            int[] I = new int[NumOfWires];
            PrimeImplicantsList pL1 = new PrimeImplicantsList();
            PrimeImplicantsList pL2 = new PrimeImplicantsList();
            // pL1 and pL2 are head nodes of the current and next generation of terms; pL11 and
            // LastpL are the tails being appended to.
            PrimeImplicantsList pL11 = pL1, pL = pL1;
            PrimeImplicantsList LastpL = pL2;
            bool v1 = false;
            for (int i = 0; i < TruthTableSize; i++)
            {
                B = LogicGates.DecimalToBinary(i, NumOfWires);
                v1 = LG.CalculateOutput(G, B);
                if (v1)
                {
                    for (int j = 0; j < NumOfWires; j++)
                        if (!B[j])
                            I[j] = 0;
                        else
                            I[j] = 1;

                    pL11.Next = new PrimeImplicantsList(I);
                    pL11 = pL11.Next;
                }
            }

            bool change;
            int[] L2;
            int bi;
            int indexOfi = 0;
            // Each pass merges pairs of terms that differ in exactly one position and copies
            // across the terms that merged with nothing; passes repeat until one merges nothing.
            do
            {
                change = false;
                pL11 = pL1.Next;
                LastpL = pL2;
                // Cuts off the list left over from two passes back, since the head nodes are
                // swapped and reused each pass.
                pL2.Next = null;
                while (pL11 != null)
                {
                    pL = pL11.Next;
                    while (pL != null)
                    {
                        bi = 0;
                        // Positions are compared as plain ints, so -1 against 0 or 1 also counts
                        // as a difference.
                        for (int j = 0; j < NumOfWires; j++)
                            if (pL11.PI[j] != pL.PI[j])
                            {
                                bi++;
                                indexOfi = j;
                            }
                        // Example: {0,1,0} and {0,1,1} differ only at index 2, so both are marked
                        // and {0,1,-1} is written to the next generation.
                        if (bi == 1)
                        {
                            change = true;
                            pL11.Marked = true;
                            pL.Marked = true;
                            // The merged term is a copy of pL11.PI, and it is written once however
                            // many pairs make it.
                            L2 = (int[])pL11.PI.Clone();
                            L2[indexOfi] = -1;
                            PrimeImplicantsList Same = pL2.Next;
                            while (Same != null && !Same.PI.SequenceEqual(L2))
                                Same = Same.Next;
                            if (Same == null)
                            {
                                LastpL.Next = new PrimeImplicantsList(L2);
                                LastpL = LastpL.Next;
                            }
                        }
                        pL = pL.Next;
                    }
                    // pL11 was already compared with every term before it when those terms were
                    // the outer one, so its mark is final here and an unmarked term is prime.
                    if (pL11.Marked == false)
                    {
                        L2 = pL11.PI;
                        LastpL.Next = new PrimeImplicantsList(L2);
                        LastpL = LastpL.Next;
                    }
                    pL11 = pL11.Next;
                }
                // Swaps the heads so the new generation becomes the current one and the old head
                // is refilled next pass.
                pL11 = pL1;
                pL1 = pL2;
                pL2 = pL11;
            } while (change);

            // On the last pass nothing merged, so every term was copied across unchanged and pL1
            // holds exactly the primes.
            List = pL1;
        }
        private void GeneratePrimeImplicantsTable()
        {
            int colum=0;
            int NumOfWires = LG.NumOfWiresForOutput(G);
            int TruthTableSize = (int)Math.Pow(2, NumOfWires);
            bool[] B = new bool[NumOfWires];
            PrimeImplicantsList pL = List.Next;
            while(pL!=null)
            {
                colum++; 
                pL = pL.Next;
            }
            // Column j is true in row i when minterm i matches prime j at every position that is
            // not -1.
            bool[,] TleftRightSide = new bool[TruthTableSize, colum]; //rows are the truth table indexes, columns the prime implicants
            PITrows = TruthTableSize;
            PITcolumns =colum;

            pL = List.Next;

            bool IsTrue=true; 
            int row=0;
            for (int j = 0; j < colum; j++)
            {
                for (int i = 0; i < TruthTableSize; i++)
                {

                    B = LogicGates.DecimalToBinary(i, NumOfWires);
                    IsTrue = true;
                    for (int J = 0; J < NumOfWires; J++)
                    {
                        // Convert.ToInt32 turns the bit into 0 or 1 so it can be compared with the
                        // implicant's entry.
                        if (pL.PI[J] != -1 && pL.PI[J] != Convert.ToInt32(B[J]))
                        {
                            IsTrue = false;
                            break;
                        }   
                    }
                    TleftRightSide[row, j] = IsTrue;
                    row++;
                }
                row = 0 ;
                pL = pL.Next;
            }

            // Primes are built only from true minterms, so the rows covered by no column are the
            // false minterms, and removing them leaves one row per true minterm.
            bool AllRowIsFalse = true;
            for (int i = 0; i < PITrows; i++)
            {
                AllRowIsFalse = true;
                for (int j = 0; j < colum; j++)
                {
                    if (TleftRightSide[i, j]) AllRowIsFalse = false;
                }
                if (AllRowIsFalse)
                {
                    // RemoveRow shifts the later rows up, so i is stepped back to look again at
                    // the row that moved into place i.
                    TleftRightSide = RemoveRow(i, TleftRightSide);
                    i--;
                    PITrows--;
                }
            }
            PITable = TleftRightSide;
        }//generate the PITable according to the list of PI we have.
        /// <summary>
        /// First takes every implicant that alone covers some row (essential), then deletes the
        /// rows it covers and its column. The rest comes from MinimalRecursion.
        /// </summary>
        public string Minimalfunction()
        {
            // pLf heads the list of essential implicants found by the loop below.
            PrimeImplicantsList pLf = new PrimeImplicantsList();
            PrimeImplicantsList pL1 = pLf;
            PrimeImplicantsList pL = List.Next;
            int w = LG.NumOfWiresForOutput(G);
            int numOfOne=0; int indexOfOne=0;
            for (int i = 0; i < PITrows;i++)
            {
                numOfOne = 0;
                for (int j = 0; j < PITcolumns; j++)
                {
                    if (PITable[i, j])
                    {
                        numOfOne++;
                        indexOfOne = j;
                    }
                }
                // A row with a single true cell can be covered by one prime only, so that prime is
                // essential.
                if (numOfOne == 1)
                {
                    pL = List.Next;
                    for (int y = 0; y < indexOfOne; y++)
                        pL = pL.Next;
                    pL1.Next = new PrimeImplicantsList(pL.PI);
                    pL1 = pL1.Next;
                    for (int y=0;y<PITrows; y++) 
                    {
                        if (PITable[y, indexOfOne]) 
                        {
                            // Rows covered by the essential prime need no further cover; when the
                            // last row goes, PITable becomes null and PITrows 0, which ends both
                            // loops.
                            PITable = RemoveRow(y, PITable);
                            PITrows--;
                            y--;
                        }

                    }
                    PITable = RemoveColumn(indexOfOne, PITable);
                    i--;
                    PITcolumns--;
                    // Unlinking the prime from List keeps the position of each remaining prime
                    // equal to its column index after RemoveColumn.
                    pL = List;
                    for (int k = 0; k < indexOfOne; k++)
                        pL = pL.Next;
                    pL.Next = pL.Next.Next;
                }
            }
            PI p;
            p.Counter = 0;
            p.L = new PrimeImplicantsList();
            PI bestP;
            // With no rows left, PITable is null and MinimalRecursion returns p itself, whose node
            // has no PI; the check below then prints nothing extra.
            bestP = MinimalRecursion(p, 0, PITable, PITrows, PITcolumns);
            string F = "";
            bool isFirst = false;
            pL1 = pLf.Next;
            while (pL1 != null) 
            {
                if (isFirst) F += "+";
                isFirst = true;
                for (int i = 0; i < w; i++)
                {
                    if (pL1.PI[i] == 1)
                        F += (char)(65 + i);
                    // Example: {1,-1,0} prints as AC'; a -1 entry prints no letter.
                    if (pL1.PI[i] == 0) { F += (char)(65 + i); F += "'"; };
                }
                pL1 = pL1.Next;
            }
            pL = bestP.L;
            if (pL.PI == null) pL = null;
            while (pL!=null)
            {
                if (isFirst) F += "+";
                isFirst = true;
                for (int i = 0; i < w; i++)
                {
                    if (pL.PI[i] == 1)
                        F += (char)(65 + i);
                    if (pL.PI[i] == 0) { F += (char)(65 + i); F += "'"; };
                }
                pL = pL.Next;
            }
            
                return F;
        } // return the minimal function tha would be equal to our logic circuit

        /// <summary>
        /// Tries every implicant covering the first remaining row, removing the rows it covers, and
        /// recurses on the smaller table, keeping the branch with the fewest literals. Columns are
        /// not removed, so column i stays the i-th implicant of List. The result lists the chosen
        /// implicants in L and their literals in Counter.
        /// </summary>
        private PI MinimalRecursion(PI Prime,int row,bool[,] T,int TRows,int TColumns)//this function calculates all the options and return the pointer to minimal function
        {   
            // A null table means no rows are left, which is the base case.
            if(T==null) 
                return Prime;
            int counter=0;
            PI tmpPI, bestPI;
            // Starts at int.MaxValue so the first branch that covers the row is always kept.
            bestPI.L = null;bestPI.Counter = int.MaxValue;
            int m = LG.NumOfWiresForOutput(G);
            PrimeImplicantsList L = List.Next;
            for (int i = 0; i < TColumns; i++, L = L.Next)
            {
                if (T[0, i] == true)
                {   
                    counter = 0;
                    // counter is the literal count of this prime, one per entry that is not -1.
                    for (int k = 0; k < m; k++)
                        if (L.PI[k] != -1) counter++;
                    // RemoveRow returns a new array each time, so the rows removed here leave T as
                    // it is for the next branch.
                    bool[,] TSMALL = T;
                    int TRowsSmall=TRows;
                    for (int j = 0; j < TRowsSmall; j++)
                        if (TSMALL[j, i])
                        {
                            TSMALL = RemoveRow(j, TSMALL);
                            TRowsSmall--;
                            j--;
                        }
                    tmpPI = MinimalRecursion(new PI(), row + 1, TSMALL,TRowsSmall, TColumns);
                    // Keeps a branch only when strictly cheaper: if prime AB (2 literals) and
                    // prime C (1 literal) each cover all the rows, C wins with 1 < 2, and on a tie
                    // the earlier column stays.
                    if(tmpPI.Counter + counter < bestPI.Counter)
                    {
                        bestPI.L = new PrimeImplicantsList(L.PI);
                        bestPI.L.Next = tmpPI.L;
                        bestPI.Counter = tmpPI.Counter + counter;
                    }
                }
            }
            return bestPI;
        }
        /// <summary>
        /// Sizes come from T itself. Removing the last row returns null.
        /// </summary>
        private bool[,] RemoveRow(int num, bool[,] T)
        {
            // Rows before num keep their place and later ones move up by one: removing row 1 of
            // three copies rows 0 and 2 into rows 0 and 1.
            int rows = T.GetLength(0), columns = T.GetLength(1);
            if (rows - 1 == 0) return null;
            bool[,] TleftRightSide = new bool[rows - 1, columns];
            int k = 0;
            for (int i = 0; i < rows; i++)
            {
                if (i != num)
                {

                    for (int j = 0; j < columns; j++)
                        TleftRightSide[k, j] = T[i, j];
                    k++;
                }
            }
            return TleftRightSide;
        }
        private bool[,] RemoveColumn(int num, bool[,] T)
        {
            // Also returns null when the last column is removed, which Minimalfunction's loops
            // accept since PITcolumns drops to 0.
            if (T == null || T.GetLength(1) - 1 == 0) return null;
            int rows = T.GetLength(0), columns = T.GetLength(1);
            bool[,] TleftRightSide = new bool[rows, columns - 1];
            int k = 0;
            for (int i = 0; i < rows; i++)
            {
                k = 0;
                for (int j = 0; j < columns; j++)
                {
                    if (j != num)
                    {
                        TleftRightSide[i, k] = T[i, j];
                        k++;
                    }
                }
            }
            return TleftRightSide;
        }
    }
}
