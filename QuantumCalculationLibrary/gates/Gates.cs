/*
 * Concrete gates for Gate, each giving its GateType and a 2x2 matrix indexed [outBit, inBit].
 * Gate.calculate applies that matrix to the target bit of every basis state whose controls are all
 * 1, and skips zero entries when it records where an index goes. The phase gates share PhaseGate,
 * whose matrix is diag(1, phase), so their mappings keep every index in place. M is a PhaseGate
 * with phase 1 and no controls. Circuit.getMeasurementLevels finds M by its GateType.
 */
using System;
using System.Collections.Generic;
using System.Numerics;

namespace ClassLibrary1.gates
{
    public class H : Gate
    {
        /// <summary>
        /// r = 1/√2 ≈ 0.7071, so each column of the matrix has norm 1.
        /// </summary>
        private static readonly double r = 1 / Math.Sqrt(2);
        public H(int target, List<int> controls) : base(target, controls) { }
        public override GateType getGateType() { return GateType.H; }
        /// <summary>
        /// All four entries are nonzero, so each controlled index maps to two indices. For inBit 1,
        /// outBit 0 gets r·value and outBit 1 gets -r·value.
        /// </summary>
        protected override Complex[,] getMatrix() { return new Complex[,] { { r, r }, { r, -r } }; }
    }

    public class X : Gate
    {
        public X(int target, List<int> controls) : base(target, controls) { }
        public override GateType getGateType() { return GateType.X; }
        /// <summary>
        /// The zero diagonal sends each controlled index only to its target-flipped index. With 3
        /// qubits and target 0, the target bit is 4, so index 1 (001) goes to 5 (101).
        /// </summary>
        protected override Complex[,] getMatrix() { return new Complex[,] { { 0, 1 }, { 1, 0 } }; }
    }

    /// <summary>
    /// Square root of X.
    /// </summary>
    public class X2 : Gate
    {
        public X2(int target, List<int> controls) : base(target, controls) { }
        public override GateType getGateType() { return GateType.Xsqrt; }
        /// <summary>
        /// Squared, this gives X. Each diagonal entry is (0.5+0.5i)² + (0.5-0.5i)² = 0.5i - 0.5i =
        /// 0. Each off-diagonal entry is 2·(0.5+0.5i)(0.5-0.5i) = 1.
        /// </summary>
        protected override Complex[,] getMatrix() { return new Complex[,] { { new Complex(0.5, 0.5), new Complex(0.5, -0.5) }, { new Complex(0.5, -0.5), new Complex(0.5, 0.5) } }; }
    }

    public class Y : Gate
    {
        public Y(int target, List<int> controls) : base(target, controls) { }
        public override GateType getGateType() { return GateType.Y; }
        /// <summary>
        /// An amplitude a on target 0 moves to target 1 as i·a. An amplitude on target 1 moves to
        /// target 0 as -i·a.
        /// </summary>
        protected override Complex[,] getMatrix() { return new Complex[,] { { 0, -Complex.ImaginaryOne }, { Complex.ImaginaryOne, 0 } }; }
    }

    /// <summary>
    /// Square root of Y.
    /// </summary>
    public class Y2 : Gate
    {
        public Y2(int target, List<int> controls) : base(target, controls) { }
        public override GateType getGateType() { return GateType.Ysqrt; }
        /// <summary>
        /// This is c·[[1,-1],[1,1]] with c = (1+i)/2. Since c² = i/2 and [[1,-1],[1,1]]² =
        /// [[0,-2],[2,0]], the square is [[0,-i],[i,0]], which is Y.
        /// </summary>
        protected override Complex[,] getMatrix() { return new Complex[,] { { new Complex(0.5, 0.5), new Complex(-0.5, -0.5) }, { new Complex(0.5, 0.5), new Complex(0.5, 0.5) } }; }
    }

    /// <summary>
    /// Base of the phase gates: the target's 1 state is multiplied by the phase, its 0 state kept.
    /// </summary>
    public abstract class PhaseGate : Gate
    {
        /// <summary>
        /// Multiplies the amplitude of target bit 1 only.
        /// </summary>
        private Complex phase;
        public PhaseGate(int target, List<int> controls, Complex phase) : base(target, controls) { this.phase = phase; }
        /// <summary>
        /// The zero off-diagonal entries make each controlled index add phase·value or value back
        /// into itself.
        /// </summary>
        protected override Complex[,] getMatrix() { return new Complex[,] { { 1, 0 }, { 0, phase } }; }
    }

    public class Z : PhaseGate
    {
        /// <summary>
        /// A phase of -1 flips the sign of every target-1 amplitude.
        /// </summary>
        public Z(int target, List<int> controls) : base(target, controls, -1) { }
        public override GateType getGateType() { return GateType.Z; }
    }

    public class S : PhaseGate
    {
        public S(int target, List<int> controls) : base(target, controls, Complex.ImaginaryOne) { }
        public override GateType getGateType() { return GateType.S; }
    }

    public class SInv : PhaseGate
    {
        public SInv(int target, List<int> controls) : base(target, controls, -Complex.ImaginaryOne) { }
        public override GateType getGateType() { return GateType.SInv; }
    }

    public class T : PhaseGate
    {
        /// <summary>
        /// The phase is e^(iπ/4) ≈ 0.71+0.71i. Two T gates give i, the phase of S, and TInv uses
        /// the conjugate.
        /// </summary>
        public T(int target, List<int> controls) : base(target, controls, Complex.FromPolarCoordinates(1, Math.PI / 4)) { }
        public override GateType getGateType() { return GateType.T; }
    }

    public class TInv : PhaseGate
    {
        public TInv(int target, List<int> controls) : base(target, controls, Complex.FromPolarCoordinates(1, -Math.PI / 4)) { }
        public override GateType getGateType() { return GateType.TInv; }
    }

    /// <summary>
    /// Measurement: drawn as classical wires after it; the state passes it unchanged.
    /// </summary>
    public class M : PhaseGate
    {
        /// <summary>
        /// With an empty control list, TrueForAll holds for every index. The phase of 1 makes the
        /// matrix the identity.
        /// </summary>
        public M(int target) : base(target, new List<int>(), 1) { }
        public override GateType getGateType() { return GateType.M; }
    }
}
