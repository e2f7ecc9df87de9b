using System;
using System.Linq;
using System.Windows.Forms;

namespace TheLogicSimulator
{
    /// <summary>
    /// Circuit kept as an adjacency matrix. A true value at Gate[i,j] means gate i takes input from
    /// gate j, and GateInfo[i] is the gate's type, with 0 for a free slot.
    /// </summary>
    public class LogicGates
    {
        /*
        Input GateInfo receives integer representing gate type
        Type 1: Switch gate
        Type 2: OR gate
        Type 3: AND gate
        Type 4: NOT gate
        Type 5: XOR gate
        Type 6: NOR gate
        Type 7: NAND gate
        Type 8: Output gate
        */
        private int numOfGates = 1;
        private bool[,] Gate = new bool[1, 1]; //Actual matrix where [i,j] is the input from i to j 
        private int[] GateInfo = new int[1]; //Matrix which contains current gates

        public LogicGates() //Default initializer
        {
            Gate[0, 0] = false;
            GateInfo[0] = 0;
        }

        // Gate building functions 
        private int NewGateNumber() //Allocate a new gate and returns index
        {
            int loc = 0;
            while ((loc < numOfGates) && (GateInfo[loc] != 0))
            {
                loc++;
            }

            // The matrix grows by one each time, so adding k gates copies O(k^3) cells overall.
            if (loc == numOfGates) //Data structure is full
            {
                bool[,] oldGate = Gate;
                Gate = new bool[numOfGates + 1, numOfGates + 1];
                CopyArray(oldGate, numOfGates, Gate);
                int[] oldGateInfo = GateInfo;
                GateInfo = new int[numOfGates + 1];
                CopyArray(oldGateInfo, numOfGates, GateInfo);
                numOfGates++;
                return numOfGates - 1;
            }

            else //Data structure has space
            {
                return loc;
            }
        }
        /// <summary>
        /// Always appends a new slot, even when a free one exists.
        /// </summary>
        private int NewGateNumberForBlank()
        {
            bool[,] oldGate = Gate;
            Gate = new bool[numOfGates + 1, numOfGates + 1];
            CopyArray(oldGate, numOfGates, Gate);
            int[] oldGateInfo = GateInfo;
            GateInfo = new int[numOfGates + 1];
            CopyArray(oldGateInfo, numOfGates, GateInfo);
            numOfGates++;
            return numOfGates - 1;
        }
        public int CreateNewGate(int gateType) //Create a new gate of certain type
        {
            int gate = NewGateNumber();
            GateInfo[gate] = gateType;
            return gate;
        }
        public void CleanBlanks()
        {
            for (int i = 0; i < numOfGates; i++)
            {
                if (GateInfo[i] == 0)
                {
                    ResetInputs(i);
                }
            }
        }

        public void RemoveGate(int G) //Removes a gate with index G
        {
            ResetInputs(G);
            GateInfo[G] = 0;
        }
        public int GetGateType(int Gate) //Returns the type of a gate
        {
            return GateInfo[Gate];
        }

        //Setting connections through Gate matrix
        public void SetInput(int G, int I1, int I2)
        {
            for (int i = 0; i < numOfGates; i++)
            {
                Gate[G, i] = false;
            }
            Gate[G, I1] = true;
            Gate[G, I2] = true;
        }
        /// <summary>
        /// One-input form only adds an input and keeps the existing ones.
        /// </summary>
        public void SetInput(int G, int I1)
        {
            Gate[G, I1] = true;
        }
        public void CreateBlankGates(int num)
        {
            // Runs for num down to 0, so it adds num+1 blank slots.
            while (num > -1)
            {
                int gate = NewGateNumberForBlank();
                GateInfo[gate] = 0;
                num--;
            }

        }
        public void RemoveInput(int G, int I1)
        {
            Gate[G, I1] = false;

        }
        public void ResetInputs(int G)
        {
            for (int i = 0; i < numOfGates; i++)
            {
                Gate[G, i] = false;
            }
        }
        public int GetNumberOfGates()
        {
            int j = 0;
            for (int i = 0; i < numOfGates; i++)
            {
                if (GateInfo[i] != 0) j++;
            }
            return j;
        }
        public bool GetInput(int I, int J)
        {
            return Gate[I, J];
        }

        //Calculate answer with input combination
        private void WiresForOutputInternal(int G, bool[] Arr) //Helper function used to find out which inputs are necessary to calculate end value
        {
            if (GateInfo[G] == (int)gate.Wire)
            {
                Arr[G] = true;
                return;
            }

            for (int i = 0; i < numOfGates; i++)
            {
                if (Gate[G, i])
                {
                    WiresForOutputInternal(i, Arr);
                }
            }
        }
        public int NumOfOutputWires()
        {
            int j = 0;
            for (int i = 0; i < GateInfo.Length; i++)
            {
                if (GateInfo[i] == (int)gate.OutputWire)
                    j++;
            }
            return j;
        }
        public int TotalNumberOfWires()
        {
            int j = 0;
            for (int i = 0; i < GateInfo.Length; i++)
            {
                if (GateInfo[i] == (int)gate.Wire)
                    j++;
            }
            return j;
        }
        public int[] ListOfOutputWiresTags()
        {
            int c = NumOfOutputWires();
            int[] outputWires = new int[c];
            int j = 0;
            for (int i = 0; i < numOfGates; i++)
            {
                if (GateInfo[i] == (int)gate.OutputWire)
                {
                    outputWires[j] = i;
                    j++;
                }
            }
            return outputWires;
        }
        /// <summary>
        /// Counts the switches the output depends on; this sets the truth table width for the
        /// output.
        /// </summary>
        public int NumOfWiresForOutput(int G) //Returns the number of needed input wires
        {
            bool[] InputGatesNeeded = new bool[numOfGates];
            WiresForOutputInternal(G, InputGatesNeeded); //Creates array of which wires are necessary to calculate each specific output
            int counter = 0;
            for (int i = 0; i < numOfGates; i++)
            {
                if (InputGatesNeeded[i])
                    counter++;
            }
            return counter;
        }
        private int[] WiresForOutput(int G) //Returns the exact value necessary input wires
        {
            bool[] InputGatesNeeded = new bool[numOfGates];
            WiresForOutputInternal(G, InputGatesNeeded);
            int count = 0;
            for (int i = 0; i < numOfGates; i++)
            {
                if (InputGatesNeeded[i])
                    count++;
            }
            int[] retValue = new int[count];
            int counter = 0;
            for (int i = 0; i < numOfGates; i++)
            {
                if (InputGatesNeeded[i])
                {
                    retValue[counter] = i;
                    counter++;
                }
            }
            return retValue;
        }
        public bool CalculateOutput(int G, bool[] WValue) //Returns output for G given truth value(WValue) of each input wire
        {
            int[] GArray = WiresForOutput(G);

            return CalculateOutputInternal(G, WValue, GArray);
        }
        /// <summary>
        /// WValue[n] belongs to the n-th switch in index order from WiresForOutput, so input order
        /// follows gate index order.
        /// </summary>
        private bool CalculateOutputInternal(int G, bool[] WValue, int[] W) //Recursive method due to connection abstraction of gates
        {
            int n = 0;
            if (GateInfo[G] == (int)gate.OutputWire)
            {
                n = 0;
                // Takes the first input; an output or NOT gate with no input gives false.
                while (n < numOfGates && Gate[G, n] == false)
                    n++;
                return n < numOfGates && CalculateOutputInternal(n, WValue, W);
            }
            else if (GateInfo[G] == (int)gate.Not)
            {
                while (n < numOfGates && Gate[G, n] == false)
                    n++;
                return n < numOfGates && (!CalculateOutputInternal(n, WValue, W));
            }

            else if (GateInfo[G] == (int)gate.Wire)
            {
                n = 0;
                while (W[n] != G)
                    n++;
                return WValue[n];
            }

            else //AND/OR/NAND/NOR/XOR
            {
                int i1 = -1, i2 = -1;
                n = 0;
                // Takes the first two inputs in index order; a gate with a single input uses it
                // for both operands, and a gate with none gives false.
                while ((n < numOfGates) && ((i1 == -1) || (i2 == -1)))
                {
                    if ((Gate[G, n]) && (i1 == -1)) { i1 = n; }
                    else if (Gate[G, n]) { i2 = n; }
                    n++;
                }
                if (i1 == -1) return false;
                if (i2 == -1) { i2 = i1; }

                switch (GateInfo[G])
                {
                    case (int)gate.And:
                        return (CalculateOutputInternal(i1, WValue, W) && CalculateOutputInternal(i2, WValue, W));
                    case (int)gate.Nand:
                        return (!CalculateOutputInternal(i1, WValue, W) || !CalculateOutputInternal(i2, WValue, W));
                    case (int)gate.Or:
                        return (CalculateOutputInternal(i1, WValue, W) || CalculateOutputInternal(i2, WValue, W));
                    case (int)gate.Nor:
                        return (!CalculateOutputInternal(i1, WValue, W) && !(CalculateOutputInternal(i2, WValue, W)));
                    case (int)gate.Xor:
                        {
                            if (CalculateOutputInternal(i1, WValue, W) == CalculateOutputInternal(i2, WValue, W))
                                return false;
                            else
                                return true;
                        }
                }
                // Any other gate type evaluates to true.
                return true;
            }
        }

        //Boolean function functions
        public static bool[] DecimalToBinary(int num, int R)
        {
            bool[] Arr = new bool[R];
            int i = R - 1;
            while (num != 0)
            {
                if (num % 2 == 1) Arr[i] = true;
                num = num / 2;
                i--;
            }
            while (i > -1)
            {
                Arr[i] = false;
                i--;
            }
            return Arr;
        }
        /// <summary>
        /// Lists every true row as a full product, with 'A' for wire 0, so for 2 wires with only
        /// row 2 true the result is "AB'".
        /// </summary>
        public string CanonicalFunction(int G)
        {
            string F = "";
            int TrueCounter = NumOfWiresForOutput(G);
            int count = (int)Math.Pow(2, TrueCounter);
            bool[] input = new bool[TrueCounter];
            bool tr;

            bool IsFirst = false; char c;
            for (int i = 0; i < count; i++)
            {
                input = DecimalToBinary(i, TrueCounter); //Turn number into binary in order to know which inputs are true or false
                tr = CalculateOutput(G, input);
                if (tr == true)
                {
                    if (IsFirst)
                        F += "+";
                    IsFirst = true;
                    for (int j = 0; j < TrueCounter; j++)
                    {
                        c = (char)(65 + j); F += c;
                        if (input[j] == false) F += "'";
                    }
                }
            }
            return F;
        }
        public string MinimalFunction(int G) //Returns minimal function
        {
            PrimeImplicantsTable PIT = new PrimeImplicantsTable(this, G);
            return PIT.Minimalfunction();
        }
        /// <summary>
        /// Returns the index of the last gate created, which gives the function.
        /// </summary>
        public int GatesByFunction(string F, int numOfWires) //Takes a string of the boolean function and builds it into gates
        {
            return GatesByFunctionInternal(F, numOfWires);
        }

        //Functions used to change boolean functions strings to gates
        private int GatesByFunctionInternal(string F, int numOfWires)
        {
            // The switches and NOT gates take new slots F1..F1+2n-1 in order, past any free slot.
            // Wire letter c maps to F1+(c-'A'), and its negation to that index plus numOfWires.
            int F1 = numOfGates;
            CreateBlankGates(2 * numOfWires - 1);
            int I = 0;
            int AndGate = -1, OrGate = -1;

            for (int i = 0; i < numOfWires; i++) //Create input gates
            {
                GateInfo[I = F1 + i] = (int)gate.Wire;
            }
            for (int i = 0; i < numOfWires; i++) //Create NOT gates
            {
                GateInfo[I = F1 + numOfWires + i] = (int)gate.Not;
                // NOT gate i is wired to switch i through these index offsets.
                SetInput(F1 + numOfWires + i, F1 + i);
            }
            int j = 0;
            int k = 0;
            while (j < F.Length)
            {
                k = j + 1;
                while (k != F.Length)
                {
                    if (F[k] == '+')
                        break;
                    k++;
                }
                AndGate = -1;
                for (; j < k; j++)
                {
                    if (j < F.Length)
                    {
                        while (j < F.Length)
                        {
                            if (F[j] == '+')
                                break;
                            if (AndGate == -1)
                            {
                                // A letter followed by a prime is negated.
                                if (j == F.Length - 1 || F[j + 1] != '\'')
                                {
                                    AndGate = F[j] - 65 + F1;
                                    j++;
                                }
                                else
                                {
                                    AndGate = F[j] - 65 + F1 + numOfWires;
                                    j += 2;
                                }
                            }
                            else
                            {
                                // Each further literal gets a new AND gate chained to the previous
                                // one, so a term of k literals uses k-1 two-input AND gates.
                                if (j + 1 < F.Length)
                                {
                                    if (F[j + 1] != '\'')
                                    {
                                        I = CreateNewGate((int)gate.And);
                                        SetInput(I, F[j] - 65 + F1, AndGate);
                                        AndGate = I;
                                        j++;
                                    }
                                    else
                                    {
                                        I = CreateNewGate((int)gate.And);
                                        SetInput(I, F[j] - 65 + F1 + numOfWires, AndGate);
                                        AndGate = I;
                                        j += 2;
                                    }
                                }
                                else
                                {
                                    I = CreateNewGate((int)gate.And);
                                    SetInput(I, F[j] - 65 + F1, AndGate);
                                    AndGate = I;
                                    j += 2;
                                }

                            }
                        }
                    }
                    // Each term is OR-chained onto the previous result, giving a left-deep tree.
                    if (OrGate != -1)
                    {
                        I = CreateNewGate((int)gate.Or);
                        SetInput(I, OrGate, AndGate);
                        OrGate = I;
                    }
                    else
                    {
                        OrGate = AndGate;
                    }
                }
            }
            // A function of one plain letter makes no gate, so a one-input OR passes the switch on
            // as the last gate.
            if (OrGate != -1 && OrGate != I)
            {
                I = CreateNewGate((int)gate.Or);
                SetInput(I, OrGate);
            }

            return I;
        }
        /// <summary>
        /// Table[i] is the output for input i, with wire A as the high bit, as in DecimalToBinary.
        /// An all-false table builds only switches and NOT gates.
        /// </summary>
        public int GatesByTruthTable(int numOfWires, bool[] Table)
        {
            string F = "";
            int N = (int)Math.Pow(2, numOfWires);
            bool[] Inputs = new bool[numOfWires];
            bool first = false;
            for (int i = 0; i < N; i++)
            {
                if (Table[i])
                {
                    if (first)
                        F += "+";
                    else first = true;

                    Inputs = DecimalToBinary(i, numOfWires);
                    for (int j = 0; j < numOfWires; j++)
                    {
                        F += (char)(j + 65);
                        if (Inputs[j] == false)
                            F += "'";
                    }
                }
            }
            return GatesByFunction(F, numOfWires);
        }

        //General Usage Functions
        private void CopyArray(bool[,] Orig, int Size, bool[,] Dest)
        {
            for (int i = 0; i < Size; i++)
            {
                for (int j = 0; j < Size; j++)
                {
                    Dest[i, j] = Orig[i, j];
                }
            }

            for (int i = 0; i <= numOfGates; i++)
            {
                Dest[i, Size] = Dest[Size, i] = false;
            }
        }
        private void CopyArray(int[] Orig, int Size, int[] Dest)
        {
            for (int i = 0; i < Size; i++)
            {
                Dest[i] = Orig[i];
            }
            Dest[Size] = 0;
        }
    }
}
