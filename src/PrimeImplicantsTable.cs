using System;
using System.Collections.Generic;

namespace TheLogicSimulator
{
    /// <summary>
    /// Quine-McCluskey style minimisation for one output gate: finds the prime implicants of the
    /// output's truth table, then builds a coverage table of minterm rows against implicant
    /// columns.
    /// </summary>
    public class PrimeImplicantsTable
    {
        private LogicGates LG;
        private int G;
        private int PITrows, PITcolumns;
        private bool[,] PITable;
        private PrimeImplicantsList List;
        /// <summary>
        /// Does all the work up front, so the constructor evaluates the circuit for every input
        /// combination of the output's wires.
        /// </summary>
        public PrimeImplicantsTable(LogicGates LG, int G)
        {
            this.LG = LG;
            this.G = G;
            GeneratePrimeImplicants();
            GeneratePrimeImplicantsTable();
        }
        private void GeneratePrimeImplicants()
        {
            int NumOfWires = LG.NumOfWiresForOutput(G);
            // 2^n combinations; for example 3 wires give 8 rows.
            int TruthTableSize = (int)Math.Pow(2, NumOfWires);
            bool[] B = new bool[NumOfWires];
            int[] I = new int[NumOfWires];
            PrimeImplicantsList pL1 = new PrimeImplicantsList();
            PrimeImplicantsList pL2 = new PrimeImplicantsList();
            // pL1 and pL2 are dummy heads; real entries start at Next. The two lists swap roles on
            // each merge pass.
            PrimeImplicantsList pL11 = pL1, pL = pL1;
            PrimeImplicantsList LastpL = pL2;
            bool v1 = false;
            for (int i = 0; i < TruthTableSize; i++)
            {
                B = LogicGates.DecimalToBinary(i, NumOfWires);
                v1 = LG.CalculateOutput(G, B);
                // Only minterms where the output is true are kept; each is stored as 0/1 per wire,
                // with -1 later marking an eliminated variable.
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
            // Each pass pairs every term with every later term and merges pairs that differ in
            // exactly one position, writing the merged term to the other list. An unmerged term is
            // copied across unchanged, and passes repeat until nothing merges.
            do
            {
                change = false;
                pL11 = pL1.Next;
                LastpL = pL2;
                while (pL11 != null)
                {
                    pL = pL11.Next;
                    while (pL != null)
                    {
                        bi = 0;
                        for (int j = 0; j < NumOfWires; j++)
                            if (pL11.PI[j] != pL.PI[j])
                            {
                                bi++;
                                indexOfi = j;
                            }
                        // A -1 compared with 0 or 1 counts as a difference, so only terms with
                        // dashes in the same places can merge: 1-0 and 1-1 give 1--.
                        if (bi == 1)
                        {
                            change = true;
                            pL11.Marked = true;
                            pL.Marked = true;
                            // L2 refers to pL11's own PI array, so writing -1 also changes pL11.PI
                            // for any comparison with later terms in this pass.
                            L2 = pL11.PI;
                            L2[indexOfi] = -1;
                            LastpL.Next = new PrimeImplicantsList(L2);
                            LastpL = LastpL.Next;
                        }
                        pL = pL.Next;
                    }
                    if (pL11.Marked == false)
                    {
                        L2 = pL11.PI;
                        LastpL.Next = new PrimeImplicantsList(L2);
                        LastpL = LastpL.Next;
                    }
                    pL11 = pL11.Next;
                }
                // Swap so the list just written becomes the input of the next pass, and the old
                // input is reused as the next output.
                pL11 = pL1;
                pL1 = pL2;
                pL2 = pL11;
            } while (change);

            // When no merge happened, the last output list holds only copied unmerged terms, so
            // pL1 is the final implicant list.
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
            // A cell is true when the column's implicant covers that row's input combination; a -1
            // position matches either value.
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
                        if (pL.PI[J] != -1 && pL.PI[J] != Convert.ToInt32(B[J]))
                        {
                            IsTrue = false;
                            break;
                        }   
                    }
                    TleftRightSide[row, j] = (IsTrue) ? true : false;
                    row++;
                }
                row = 0 ;
                pL = pL.Next;
            }

            // Rows the output never covers have all cells false and are dropped. i is decremented
            // because the following row shifts into slot i.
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
                    TleftRightSide = RemoveRow(i, TleftRightSide);
                    i--;
                    PITrows--;
                }
            }
            PITable = TleftRightSide;
        }//generate the PITable according to the list of PI we have.
        /// <summary>
        /// First takes every implicant that alone covers some row (essential), then deletes the
        /// rows it covers and its column. The rest comes from LibalRecursion.
        /// </summary>
        public string Minimalfunction()
        {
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
                // Only one column covers this row, so that implicant must appear in every cover.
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
                            PITable = RemoveRow(y, PITable);
                            PITrows--;
                            y--;
                        }

                    }
                    PITable = RemoveColumn(indexOfOne, PITable);
                    // The table shrank, so row i is scanned again.
                    i--;
                    PITcolumns--;
                    // Unlinks the chosen implicant from List so that column positions in PITable
                    // still match the list order.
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
            bestP = LibalRecursion(p, 0, PITable, PITrows, PITcolumns);
            string F = "";
            bool isFirst = false;
            pL1 = pLf.Next;
            while (pL1 != null) 
            {
                if (isFirst) F += "+";
                isFirst = true;
                // Letters start at 'A' (65) for wire 0; a 0 position adds a prime mark and -1 adds
                // nothing, so 1-0 gives AC'.
                for (int i = 0; i < w; i++)
                {
                    if (pL1.PI[i] == 1)
                        F += (char)(65 + i);
                    if (pL1.PI[i] == 0) { F += (char)(65 + i); F += "'"; };
                }
                pL1 = pL1.Next;
            }
            pL = bestP.L;
            // A list that only holds a node with no PI contributes no terms.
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
        /// Tries every implicant covering the first remaining row, removing the rows it covers and
        /// its column, and recurses on the smaller table. The literal count of chosen implicants
        /// builds up in Prime.Counter.
        /// </summary>
        private PI LibalRecursion(PI Prime,int row,bool[,] T,int TRows,int TColumns)//this function calculates all the options and return the pointer to minimal function
        {   
            // A null table means no rows or columns are left, which is the base case.
            if(T==null) 
                return Prime;
            int maxCounter = 0,maxIndex=0,counter=0;
            PI tmpPI;
            tmpPI.L = null;tmpPI.Counter = 0;
            int m = LG.NumOfWiresForOutput(G);
            PrimeImplicantsList L = null;
            Prime.L.Next = new PrimeImplicantsList();
            Prime.L = Prime.L.Next;
            for (int i = 0; i < TColumns; i++)
            {
                L = List.Next;
                if (T[0, i] == true)
                {   
                    for (int n = 0; n < i; n++)
                        L = L.Next;
                    counter = 0;
                    for (int k = 0; k < m; k++)
                        if (L.PI[k] != -1) counter++;
                    Prime.L = L;
                    bool[,] TSMALL = T;
                    int TRowsSmall=TRows;
                    for (int j = 0; j < TRows; j++)
                        if (TSMALL != null && TSMALL[j, i])
                        {
                            TSMALL = RemoveRow(j, TSMALL);
                            TRowsSmall--;
                            j--;
                        }
                    TSMALL = RemoveColumn(i, TSMALL);
                    // Counter is raised before the recursive call and lowered after it, so sibling
                    // branches start from the same count.
                    Prime.Counter = Prime.Counter + counter; 
                    tmpPI = LibalRecursion(Prime, row + 1, TSMALL,TRowsSmall, TColumns - 1);
                    Prime.Counter = Prime.Counter - counter;
                    if(tmpPI.Counter>maxCounter)
                    {
                        maxCounter = tmpPI.Counter;
                        maxIndex = i;
                    }
                    
                }
            }

            for (int i = 0; i < maxIndex; i++)
                L = L.Next;
            for (int j = 0; j < TRows; j++)
                if (T[maxIndex, j])
                {
                    T = RemoveRow(j, T);
                    TRows--;
                    j--;
                }
            T = RemoveColumn(maxIndex,T);
            return LibalRecursion(tmpPI, row + 1, T,TRows, TColumns - 1);
        }
        /// <summary>
        /// Sizes come from the PITrows/PITcolumns fields, not from T, so callers must keep those
        /// fields in step with the array they pass. Removing the last row returns null.
        /// </summary>
        private bool[,] RemoveRow(int num, bool[,] T)
        {
            if (PITrows - 1 == 0) return null;
            bool[,] TeftRignt = new bool[PITrows - 1, PITcolumns];
            int k = 0;
            for (int i = 0; i < PITrows; i++)
            {
                if (i != num)
                {

                    for (int j = 0; j < PITcolumns; j++)
                        TeftRignt[k, j] = T[i, j];
                    k++;
                }
            }
            return TeftRignt;
        }
        private bool[,] RemoveColumn(int num, bool[,] T)
        {
            // Removing the last column, or passing a null table, gives null, which callers treat
            // as an empty table.
            if (PITcolumns - 1 == 0 || T == null) return null;
            bool[,] TeftRignt = new bool[PITrows, PITcolumns - 1];
            int k = 0;
            for (int i = 0; i < PITrows; i++)
            {
                k = 0;
                for (int j = 0; j < PITcolumns; j++)
                {
                    if (j != num)
                    {
                        TeftRignt[i, k] = T[i, j];
                        k++;
                    }
                }
            }
            return TeftRignt;
        }
    }
}
