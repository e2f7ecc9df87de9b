using System.Windows.Forms;

namespace TheLogicSimulator {
    public struct PI {//contains a prime implicant list and its required number of input lines
        public PrimeImplicantsList L;
        public int Counter;
    }
    /// <summary>
    /// GetGateType returns an int compared against casts of these members, so their order fixes the
    /// stored values.
    /// </summary>
    enum gate {
        Blank,
        Wire,
        Or,
        And,
        Not,
        Xor,
        Nor,
        Nand,
        OutputWire
    }
}
