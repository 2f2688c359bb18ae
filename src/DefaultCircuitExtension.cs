/*
 * Maps each preset in the DefaultCircuit enum to its button label, its generator, its description
 * text and its role in a two-level menu. Deutsch, Grover and Shor open a sub-header of variations;
 * the other top-level entries build a circuit directly. isVariation and opensSubHeader together
 * decide, in DefaultCircuitGenerator.generate, whether sub-buttons are cleared and whether the
 * grid is reset and redrawn. getName and getGenerator throw for an unlisted value, while
 * getDescription returns null.
 */
using Assets.Scripts.CircuitBuilder.DefaultCircuitGeneration;
using System;
using UnityEngine;
using UnityEngine.UI;

public static class DefaultCircuitExtension
{
    /// <summary>
    /// Members are grouped as standalone presets, then each menu parent followed by its variations.
    /// A new member needs a case in every switch below, since getName and getGenerator throw on
    /// unlisted values.
    /// </summary>
    public enum DefaultCircuit
    {
        Clear,
        Bell,
        Teleportation,
        Toffoli,
        Fourier,
        Deutsch,
        DeutschConstant,
        DeutschBalanced,
        Grover,
        Grover000,
        Grover001,
        Grover010,
        Grover011,
        Grover100,
        Grover101,
        Grover110,
        Grover111,
        Shor,
        Shor15,
        Shor21
    }

    /// <summary>
    /// Returns the short button label. Variations get only the part that sets them apart, such as
    /// "|101&gt;" or "15", and Clear is labelled "Reset".
    /// </summary>
    public static string getName(this DefaultCircuit defaultCircuit)
    {
        switch (defaultCircuit) {
            case DefaultCircuit.Clear:
                return "Reset";
            case DefaultCircuit.Bell:
                return "Bell State";
            case DefaultCircuit.Teleportation:
                return "Teleportation";
            case DefaultCircuit.Toffoli:
                return "Toffoli";
            case DefaultCircuit.Deutsch:
                return "Deutsch";
            case DefaultCircuit.Grover:
                return "Grover";
            case DefaultCircuit.Fourier:
                return "Fourier";
            case DefaultCircuit.Shor:
                return "Shor";
            case DefaultCircuit.DeutschConstant:
                return "Constant";
            case DefaultCircuit.DeutschBalanced:
                return "Balanced";
            case DefaultCircuit.Grover000:
                return "|000>";
            case DefaultCircuit.Grover001:
                return "|001>";
            case DefaultCircuit.Grover010:
                return "|010>";
            case DefaultCircuit.Grover011:
                return "|011>";
            case DefaultCircuit.Grover100:
                return "|100>";
            case DefaultCircuit.Grover101:
                return "|101>";
            case DefaultCircuit.Grover110:
                return "|110>";
            case DefaultCircuit.Grover111:
                return "|111>";
            case DefaultCircuit.Shor15:
                return "15";
            case DefaultCircuit.Shor21:
                return "21";
            default:
                // Reached only by a value outside the enum's members, since every one of its
                // twenty members has a case above.
                throw new Exception("Not implemented");
        }
    }
    /// <summary>
    /// Creates a new generator bound to gridManager on every call. All eight Grover variations
    /// share GroverVariationDefaultCircuitGenerator, the only generator that is also passed the
    /// enum value, so it can tell them apart; every other entry has its own class.
    /// </summary>
    public static DefaultCircuitGenerator getGenerator(this DefaultCircuit defaultCircuit, GridManager gridManager)
    {
        switch (defaultCircuit)
        {
            case DefaultCircuit.Clear:
                return new ClearDefaultCircuitGenerator(gridManager);
            case DefaultCircuit.Bell:
                return new BellDefaultCircuitGenerator(gridManager);
            case DefaultCircuit.Teleportation:
                return new TeleportationDefaultCircuitGenerator(gridManager);
            case DefaultCircuit.Toffoli:
                return new ToffoliDefaultCircuitGenerator(gridManager);
            case DefaultCircuit.Fourier:
                return new FourierDefaultCircuitGenerator(gridManager);
            case DefaultCircuit.Deutsch:
                return new DeutschDefaultCircuitGenerator(gridManager);
            case DefaultCircuit.DeutschConstant:
                return new DeutschConstantDefaultCircuitGenerator(gridManager);
            case DefaultCircuit.DeutschBalanced:
                return new DeutschBalancedDefaultCircuitGenerator(gridManager);
            case DefaultCircuit.Grover:
                return new GroverDefaultCircuitGenerator(gridManager);
            case DefaultCircuit.Grover000:
            case DefaultCircuit.Grover001:
            case DefaultCircuit.Grover010:
            case DefaultCircuit.Grover011:
            case DefaultCircuit.Grover100:
            case DefaultCircuit.Grover101:
            case DefaultCircuit.Grover110:
            case DefaultCircuit.Grover111:
                return new GroverVariationDefaultCircuitGenerator(gridManager, defaultCircuit);
            case DefaultCircuit.Shor:
                return new ShorDefaultCircuitGenerator(gridManager);
            case DefaultCircuit.Shor15:
                return new Shor15DefaultCircuitGenerator(gridManager);
            case DefaultCircuit.Shor21:
                return new Shor21DefaultCircuitGenerator(gridManager);
            default:
                // As in getName, every member has a case, so only an out-of-range value lands
                // here.
                throw new Exception("Not implemented");
        }
    }

    /// <summary>
    /// True for the twelve sub-cases under Deutsch, Grover and Shor. Clicking such a button keeps
    /// the top-level highlight, and generate then leaves the sub-buttons in place.
    /// </summary>
    public static bool isVariation(this DefaultCircuit defaultCircuit)
    {
        switch (defaultCircuit)
        {
            case DefaultCircuit.DeutschConstant:
            case DefaultCircuit.DeutschBalanced:
            case DefaultCircuit.Grover000:
            case DefaultCircuit.Grover001:
            case DefaultCircuit.Grover010:
            case DefaultCircuit.Grover011:
            case DefaultCircuit.Grover100:
            case DefaultCircuit.Grover101:
            case DefaultCircuit.Grover110:
            case DefaultCircuit.Grover111:
            case DefaultCircuit.Shor15:
            case DefaultCircuit.Shor21:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// True only for the three menu parents. For these, generate neither resets nor redraws the
    /// grid, so only their own generateContent runs.
    /// </summary>
    public static bool opensSubHeader(this DefaultCircuit defaultCircuit)
    {
        switch (defaultCircuit)
        {
            case DefaultCircuit.Deutsch:
            case DefaultCircuit.Grover:
            case DefaultCircuit.Shor:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Grover and Shor variations append their target to a shared prefix; for example, Grover101
    /// yields the Grover prefix plus "|101&gt;". Clear returns an empty string rather than null, so
    /// generate still passes it to InfoMessageManager. Deutsch, Grover and Shor fall to the default
    /// and return null.
    /// </summary>
    public static string getDescription(this DefaultCircuit defaultCircuit)
    {
        // Each prefix ends with a space so that the appended target continues the sentence.
        string groverVariationText = "GROVER'S ALGORITHM: finds unique input to a black box function. " +
            "This variation finds ";
        string shorVariationText = "SHOR'S ALGORITHM: searches the prime factors of a number. " +
            "In this variation for ";
        switch (defaultCircuit)
        {
            case DefaultCircuit.Clear:
                return "";
            case DefaultCircuit.Bell:
                return "BELL STATE: shows Quantum Entanglement. When one qubit gets measured, " +
                    "the other falls into the same binary state";
            case DefaultCircuit.Teleportation:
                return "QUANTUM TELEPORTATION: The input of q[0] is equal to the output of q[2]";
            case DefaultCircuit.Toffoli:
                return "TOFFOLI: This circuits represents a Toffoli gate using 2-qubit gates. " +
                    "It is a Quantum AND, where q[0] and q[1] are inputs, and q[2] is the output";
            case DefaultCircuit.Fourier:
                return "QUANTUM FOURIER TRANSFORM (QFT): quantum analogue of the discrete Fourier transform";
            case DefaultCircuit.DeutschConstant:
                return "DEUTSCH: This Circuit checks if a function is constant or balanced. X is constant, q[0] = 0";
            case DefaultCircuit.DeutschBalanced:
                return "DEUTSCH: This Circuit checks if a function is constant or balanced. CNOT is balanced, q[0] = 1";
            case DefaultCircuit.Grover000:
                return groverVariationText + "|000>";
            case DefaultCircuit.Grover001:
                return groverVariationText + "|001>";
            case DefaultCircuit.Grover010:
                return groverVariationText + "|010>";
            case DefaultCircuit.Grover011:
                return groverVariationText + "|011>";
            case DefaultCircuit.Grover100:
                return groverVariationText + "|100>";
            case DefaultCircuit.Grover101:
                return groverVariationText + "|101>";
            case DefaultCircuit.Grover110:
                return groverVariationText + "|110>";
            case DefaultCircuit.Grover111:
                return groverVariationText + "|111>";
            case DefaultCircuit.Shor15:
                return shorVariationText + "15";
            case DefaultCircuit.Shor21:
                return shorVariationText + "21";
            default:
                return null;
        }
    }

    /// <summary>
    /// Gives (0, 2) for Shor15 and Shor21 alike, and (-1, -1) for every other entry.
    /// </summary>
    public static Tuple<int, int> getDigitalRange(this DefaultCircuit defaultCircuit)
    {
        // Bounds returned by the default case.
        int lowerLimit = -1;
        int upperLimit = -1;

        switch (defaultCircuit)
        {
            case DefaultCircuit.Shor15:
                return new Tuple<int, int>(0, 2);
            case DefaultCircuit.Shor21:
                return new Tuple<int, int>(0, 2);
            default:
                return new Tuple<int, int>(lowerLimit, upperLimit);
        }
    }
}
