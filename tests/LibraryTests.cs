/*
 * Checks the quantum calculation library by building small circuits, running them from a
 * basis-state index and comparing the resulting amplitude vectors with hand-computed ones. Most
 * cases go through apply, which wraps one gate in a Circuit and reads the whole result vector
 * through the values extension. assertState then compares the two vectors entry by entry. Further
 * tests inspect each gate's state mapping once the gates belong to a circuit, the per-qubit
 * measurement levels, and the formatting and bit-string helpers.
 */
using ClassLibrary1.gates;
using ClassLibrary1.util;
using QuantumCalculationLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Complex = System.Numerics.Complex;

public class LibraryTests
{
    /// <summary>
    /// The amplitude of each branch after a Hadamard splits a basis state, about 0.7071, used as r
    /// and -r in expected vectors.
    /// </summary>
    private static readonly double r = 1 / Math.Sqrt(2);

    /// <summary>
    /// Runs a one-gate circuit from basis index startState; for example, apply(X on qubit 0, 1, 0)
    /// yields {0, 1}.
    /// </summary>
    private static Complex[] apply(Gate gate, int qubitCount, int startState)
    {
        return new Circuit(qubitCount, new List<Gate> { gate }).getResultVector(startState).values();
    }

    private static void assertState(Complex[] expected, Complex[] actual)
    {
        // Lengths are checked first so the loop cannot index past actual. Each entry must then be
        // within 1e-9 in magnitude, so rounding in square roots and phase factors passes, and the
        // message names the failing index.
        Assert.Equal(expected.Length, actual.Length);
        for (int i = 0; i < expected.Length; i++)
        {
            Assert.True((expected[i] - actual[i]).Magnitude < 1e-9, "index " + i + ": expected " + expected[i] + ", got " + actual[i]);
        }
    }

    [Fact]
    public void gatesPermuteSplitOrShiftThePhaseOfABasisState()
    {
        List<int> none = new List<int>();
        Complex i = Complex.ImaginaryOne;
        assertState(new Complex[] { 0, 1 }, apply(new X(0, none), 1, 0));
        assertState(new Complex[] { 0, i }, apply(new Y(0, none), 1, 0));
        assertState(new Complex[] { r, r }, apply(new H(0, none), 1, 0));
        assertState(new Complex[] { r, -r }, apply(new H(0, none), 1, 1));
        assertState(new Complex[] { 0, -1 }, apply(new Z(0, none), 1, 1));
        assertState(new Complex[] { 0, i }, apply(new S(0, none), 1, 1));
        assertState(new Complex[] { 0, -i }, apply(new SInv(0, none), 1, 1));
        assertState(new Complex[] { 0, Complex.FromPolarCoordinates(1, Math.PI / 4) }, apply(new T(0, none), 1, 1));
        assertState(new Complex[] { 0, Complex.FromPolarCoordinates(1, -Math.PI / 4) }, apply(new TInv(0, none), 1, 1));
        // M on a basis state leaves it as it is: |1> stays |1>.
        assertState(new Complex[] { 0, 1 }, apply(new M(0), 1, 1));
        // The square roots applied twice are X and Y.
        assertState(new Complex[] { 0, 1 }, new Circuit(1, new List<Gate> { new X2(0, none), new X2(0, none) }).getResultVector(0).values());
        assertState(new Complex[] { 0, i }, new Circuit(1, new List<Gate> { new Y2(0, none), new Y2(0, none) }).getResultVector(0).values());
    }

    [Fact]
    public void qubitZeroIsTheMostSignificantBitAndControlsMustAllBeOne()
    {
        List<int> none = new List<int>();
        // X on qubit 0 of |00> gives |10>, index 2.
        assertState(new Complex[] { 0, 0, 1, 0 }, apply(new X(0, none), 2, 0));
        // With controls 0 and 1 and target 2 this acts as a Toffoli. 0b110 has both controls set,
        // so the target flips to 0b111, while 0b100 has qubit 1 clear and stays put.
        Gate toffoli = new X(2, new List<int> { 0, 1 });
        Assert.Equal(1, apply(toffoli, 3, 0b110)[0b111]);
        Assert.Equal(1, apply(toffoli, 3, 0b100)[0b100]);
        // For Z on qubit 1 controlled by qubit 0, 0b01 has the control clear and keeps its sign,
        // while 0b11 has it set and picks up -1.
        Assert.Equal(1, apply(new Z(1, new List<int> { 0 }), 2, 0b01)[0b01]);
        Assert.Equal(-1, apply(new Z(1, new List<int> { 0 }), 2, 0b11)[0b11]);
    }

    [Fact]
    public void mappingListsTargetZeroFirstAndOnlyReachedStates()
    {
        Gate h = new H(1, new List<int>());
        Gate cx = new X(1, new List<int> { 0 });
        Gate s = new S(0, new List<int>());
        // The mapping works as soon as the gates belong to a circuit.
        new Circuit(2, new List<Gate> { h, cx, s });
        // H on qubit 1 maps |01> (index 1) to 0 and 1, and |10> to 2 and 3, with the target-zero
        // state listed first. The controlled X maps 1 to itself because its control is clear, and
        // 3 to 2.
        Assert.Equal(new List<int> { 0, 1 }, h.getGateMapping().getMapping(1));
        Assert.Equal(new List<int> { 2, 3 }, h.getGateMapping().getMapping(2));
        Assert.Equal(new List<int> { 1 }, cx.getGateMapping().getMapping(1));
        Assert.Equal(new List<int> { 2 }, cx.getGateMapping().getMapping(3));
        Assert.Equal(new List<int> { 3 }, s.getGateMapping().getMapping(3));
        Assert.Null(h.getGateMapping().GetVector());
    }

    [Fact]
    public void measurementLevelsAndResultVectorOfABellCircuit()
    {
        Circuit bell = new Circuit(3, new List<Gate> { new H(0, new List<int>()), new X(1, new List<int> { 0 }), new M(1), new M(0), new M(1) });
        // Entry q is the index of the first gate measuring qubit q. Qubit 1 is first measured by
        // gate 2 and qubit 0 by gate 3, while the unmeasured qubit 2 gets int.MaxValue.
        Assert.Equal(new[] { 3, 2, int.MaxValue }, bell.getMeasurementLevels());
        // From index 0, H and CX give |000> and |110>, indices 0 and 6. Starting from index 1,
        // with qubit 2 set, the same pair moves to 1 and 7.
        assertState(new Complex[] { r, 0, 0, 0, 0, 0, r, 0 }, bell.getResultVector(0).values());
        assertState(new Complex[] { 0, r, 0, 0, 0, 0, 0, r }, bell.getResultVector(1).values());
    }

    [Fact]
    public void amplitudeLabelsAndBitStrings()
    {
        // Tiny components yield exactly 0, not a magnitude of about 1.4e-17, while a purely
        // imaginary -0.5 gives 0.5.
        Assert.Equal(0, ComplexUtil.getAmplitude(new Complex(1e-17, -1e-17)));
        Assert.Equal(0.5, ComplexUtil.getAmplitude(new Complex(0, -0.5)), 9);
        // Labels round to two decimals, drop a near-zero real part, and join the two parts with
        // the imaginary part's sign. 1 prints without decimals.
        Assert.Equal("0.71", ComplexUtil.to2DigitString(r));
        Assert.Equal("-0.71", ComplexUtil.to2DigitString(-r));
        Assert.Equal("0.71i", ComplexUtil.to2DigitString(new Complex(1e-17, r)));
        Assert.Equal("0.5+0.5i", ComplexUtil.to2DigitString(new Complex(0.5, 0.5)));
        Assert.Equal("-0.5-0.5i", ComplexUtil.to2DigitString(new Complex(-0.5, -0.5)));
        Assert.Equal("1", ComplexUtil.to2DigitString(1));
        // decimalToBinary pads to the given width with leading zeros, and calculateSize(3) is 2^3
        // states.
        Assert.Equal("00101", BinaryUtil.decimalToBinary(5, 5));
        Assert.Equal(6, BinaryUtil.binaryToDecimal("110"));
        Assert.Equal(8, VectorUtil.calculateSize(3));
    }
}

static class VectorExtension
{
    /// <summary>
    /// Reads every amplitude from index 0 to getSize()-1 into an array, so results compare directly
    /// with expected arrays.
    /// </summary>
    public static Complex[] values(this Vector vector)
    {
        return Enumerable.Range(0, vector.getSize()).Select(vector.getValue).ToArray();
    }
}
