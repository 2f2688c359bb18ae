/*
 * Builds one three-qubit Grover search circuit, chosen by the DefaultCircuit value that the
 * constructor passes to the base. A fixed skeleton of two Grover iterations, 24 columns apart, is
 * placed first. A loop then adds the target-specific X gates to the oracle of both iterations. The
 * inherited defaultCircuit is read only in generateContent, to pick those X gates.
 */
using ClassLibrary1.gates;

namespace Assets.Scripts.CircuitBuilder.DefaultCircuitGeneration
{
    public class GroverVariationDefaultCircuitGenerator : DefaultCircuitGenerator
    {
        public GroverVariationDefaultCircuitGenerator(GridManager gridManager, DefaultCircuitExtension.DefaultCircuit defaultCircuit) : base(gridManager, defaultCircuit)
        {
        }

        protected override void generateContent()
        {
            // Hadamards on all three rows, staggered one per column, start the search.
            gridManager.setGateType(0, 0, GateType.H);
            gridManager.setGateType(1, 1, GateType.H);
            gridManager.setGateType(2, 2, GateType.H);
            // The H on row 2 before and after the two-control X in column 7 makes the oracle flip
            // the phase of the state with all three rows at 1.
            gridManager.setGateType(6, 2, GateType.H);
            gridManager.setGateType(7, 0, GateType.CONTROL);
            gridManager.setGateType(7, 1, GateType.CONTROL);
            gridManager.setGateType(7, 2, GateType.X);
            gridManager.setGateType(8, 2, GateType.H);
            // Columns 12 to 26 hold the first diffusion step: H on every row, X on every row, the
            // same H-wrapped two-control X, then X and H on every row again.
            gridManager.setGateType(12, 0, GateType.H);
            gridManager.setGateType(13, 1, GateType.H);
            gridManager.setGateType(14, 2, GateType.H);
            gridManager.setGateType(15, 0, GateType.X);
            gridManager.setGateType(16, 1, GateType.X);
            gridManager.setGateType(17, 2, GateType.X);
            gridManager.setGateType(18, 2, GateType.H);
            gridManager.setGateType(19, 0, GateType.CONTROL);
            gridManager.setGateType(19, 1, GateType.CONTROL);
            gridManager.setGateType(19, 2, GateType.X);
            gridManager.setGateType(20, 2, GateType.H);
            gridManager.setGateType(21, 0, GateType.X);
            gridManager.setGateType(22, 1, GateType.X);
            gridManager.setGateType(23, 2, GateType.X);
            gridManager.setGateType(24, 0, GateType.H);
            gridManager.setGateType(25, 1, GateType.H);
            gridManager.setGateType(26, 2, GateType.H);
            // The second iteration repeats columns 6 to 26 shifted by 24. Its oracle sits at
            // columns 30 to 32, and its diffusion runs through column 50.
            gridManager.setGateType(30, 2, GateType.H);
            gridManager.setGateType(31, 0, GateType.CONTROL);
            gridManager.setGateType(31, 1, GateType.CONTROL);
            gridManager.setGateType(31, 2, GateType.X);
            gridManager.setGateType(32, 2, GateType.H);
            gridManager.setGateType(36, 0, GateType.H);
            gridManager.setGateType(37, 1, GateType.H);
            gridManager.setGateType(38, 2, GateType.H);
            gridManager.setGateType(39, 0, GateType.X);
            gridManager.setGateType(40, 1, GateType.X);
            gridManager.setGateType(41, 2, GateType.X);
            gridManager.setGateType(42, 2, GateType.H);
            gridManager.setGateType(43, 0, GateType.CONTROL);
            gridManager.setGateType(43, 1, GateType.CONTROL);
            gridManager.setGateType(43, 2, GateType.X);
            gridManager.setGateType(44, 2, GateType.H);
            gridManager.setGateType(45, 0, GateType.X);
            gridManager.setGateType(46, 1, GateType.X);
            gridManager.setGateType(47, 2, GateType.X);
            gridManager.setGateType(48, 0, GateType.H);
            gridManager.setGateType(49, 1, GateType.H);
            gridManager.setGateType(50, 2, GateType.H);
            // Two passes place the oracle X gates in both iterations, with i = 1 shifting every
            // column by 24.
            for (int i = 0; i < 2; i++)
            {
                switch (defaultCircuit)
                {
                    // Digit k of the variant name belongs to row k. A row whose digit is 0 gets an
                    // X before and after the oracle, so the controls fire only on that pattern.
                    // For 111 every digit is already 1.
                    case DefaultCircuitExtension.DefaultCircuit.Grover111:
                        // Do Nothing
                        break;
                    // Worked example for i = 1: columns 27, 28 and 29 flip rows 0, 1 and 2 before
                    // the oracle, and columns 33, 34 and 35 flip them back.
                    case DefaultCircuitExtension.DefaultCircuit.Grover000:
                        gridManager.setGateType(3 + 24 * i, 0, GateType.X);
                        gridManager.setGateType(4 + 24 * i, 1, GateType.X);
                        gridManager.setGateType(5 + 24 * i, 2, GateType.X);
                        gridManager.setGateType(9 + 24 * i, 0, GateType.X);
                        gridManager.setGateType(10 + 24 * i, 1, GateType.X);
                        gridManager.setGateType(11 + 24 * i, 2, GateType.X);
                        break;
                    case DefaultCircuitExtension.DefaultCircuit.Grover001:
                        gridManager.setGateType(4 + 24 * i, 0, GateType.X);
                        gridManager.setGateType(5 + 24 * i, 1, GateType.X);
                        gridManager.setGateType(9 + 24 * i, 0, GateType.X);
                        gridManager.setGateType(10 + 24 * i, 1, GateType.X);
                        break;
                    case DefaultCircuitExtension.DefaultCircuit.Grover010:
                        gridManager.setGateType(4 + 24 * i, 0, GateType.X);
                        gridManager.setGateType(5 + 24 * i, 2, GateType.X);
                        gridManager.setGateType(9 + 24 * i, 0, GateType.X);
                        gridManager.setGateType(10 + 24 * i, 2, GateType.X);
                        break;
                    case DefaultCircuitExtension.DefaultCircuit.Grover011:
                        // Only row 0 has a 0 digit here. It is flipped at column 5, just before
                        // the H at column 6, and again at column 9.
                        gridManager.setGateType(5 + 24 * i,  0, GateType.X);
                        gridManager.setGateType(9 + 24 * i, 0, GateType.X);
                        break;
                    case DefaultCircuitExtension.DefaultCircuit.Grover100:
                        gridManager.setGateType(4 + 24 * i, 1, GateType.X);
                        gridManager.setGateType(5 + 24 * i, 2, GateType.X);
                        gridManager.setGateType(9 + 24 * i, 1, GateType.X);
                        gridManager.setGateType(10 + 24 * i, 2, GateType.X);
                        break;
                    case DefaultCircuitExtension.DefaultCircuit.Grover101:
                        gridManager.setGateType(5 + 24 * i, 1, GateType.X);
                        gridManager.setGateType(9 + 24 * i, 1, GateType.X);
                        break;
                    case DefaultCircuitExtension.DefaultCircuit.Grover110:
                        gridManager.setGateType(5 + 24 * i, 2, GateType.X);
                        gridManager.setGateType(9 + 24 * i, 2, GateType.X);
                        break;
                    // Any value outside the eight Grover variants, such as a non-Grover circuit
                    // passed to the constructor, ends generation with an exception.
                    default:
                        throw new System.Exception("Invalid Argument");
                }
            }
        }

        protected override int getHeight()
        {
            return 3;
        }
    }
}
