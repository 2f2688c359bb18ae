/*
 * Drives the visualization scene through Play's typed commands and checks the objects it spawns:
 * gates, controls, amplitude bars, wires and arrows, along with their positions, labels and
 * colours and the camera. Each test starts the scene in tree or function view through visualize,
 * which clicks the given presets and then Build. Spawned objects are then found by name through
 * Host. The helpers read a bar's ket label, value label and colour from fixed child positions, so
 * they depend on the amplitude prefab's child order.
 */
using Assets.Scripts.QDD;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;
using static Play;

public class VisualizationSceneTests
{
    /// <summary>
    /// Each preset is clicked in order and then Build, so ("Preset_Bell") becomes "click
    /// Preset_Bell" followed by "click Build".
    /// </summary>
    private static void visualize(bool funcView, params string[] presetClicks)
    {
        Scenes.start(funcView);
        run(presetClicks.Select(p => "click " + p).Append("click Build").ToArray());
    }

    private static List<GameObject> all(string name)
    {
        return Host.findAll(name);
    }

    private static string ket(GameObject amplitude)
    {
        return amplitude.transform.GetChild(1).GetChild(0).GetComponent<TMP_Text>().text;
    }

    private static string value(GameObject amplitude)
    {
        return amplitude.transform.GetChild(1).GetChild(1).GetComponent<TMP_Text>().text;
    }

    private static Color barColor(GameObject amplitude)
    {
        return amplitude.transform.GetChild(0).GetComponent<Renderer>().material.color;
    }

    /// <summary>
    /// The ket whose bar in the first row holds the whole amplitude.
    /// </summary>
    private static string startKet()
    {
        // Single fails unless exactly one first-row bar (z 0) shows 1, so this also checks that
        // the view starts from a single basis state.
        return ket(all("Amplitude(Clone)").Single(a => a.transform.position.z == 0 && value(a) == "1"));
    }

    private static bool near(float a, float b)
    {
        // Tolerance for float positions such as 3.075, which are not exactly representable.
        return Math.Abs(a - b) < 1e-4;
    }

    [Fact]
    public void treeViewDrawsNodesBarsPerLevelAndStandsTheCameraOverTheRoot()
    {
        visualize(false, "Preset_Bell");
        // H splits |00>; the controlled X and both measurements follow each branch.
        Assert.Equal(7, all("Gate(Clone)").Count);
        Assert.Equal(2, all("Control(Clone)").Count);
        List<GameObject> bars = all("Amplitude(Clone)");
        // Two qubits give 4 basis states per row, and there are 5 rows.
        Assert.Equal(4 * 5, bars.Count);
        // z of 8 picks the last row. Zero amplitudes show an empty value label, so only |00> and
        // |11> read 0.71.
        List<GameObject> last = bars.Where(a => a.transform.position.z == 8).ToList();
        Assert.Equal(new[] { "|00>", "|01>", "|10>", "|11>" }, last.Select(ket));
        Assert.Equal(new[] { "0.71", "", "", "0.71" }, last.Select(value));
        Vector3 origin = JumpPositionHandler.getInstance().getJumpPosition(CameraJumpPosition.Origin);
        Assert.Equal(origin, find("Camera").transform.position);
        // The camera stands exactly at the Origin jump position, which is 5 above the ground.
        Assert.Equal(5, origin.y);
        // Each arrow turns the way it is pushed out from its bar, by its amplitude's phase.
        visualize(false, "Preset_Fourier");
        run("click Qubit_2");
        List<Transform> arrows = all("Arrow").Select(g => g.transform).ToList();
        // At least one arrow must be offset in both x and z from its bar, so the loop below checks
        // a real turn and not only zero phases.
        Assert.Contains(arrows, a => a.position.x - a.parent.position.x > 0 && a.position.z != a.parent.position.z);
        foreach (Transform arrow in arrows)
        {
            // The phase in degrees is recovered from the arrow's x-z offset; an offset of (1, 0)
            // gives 0 and expects Euler(90, 90, 0). Rotations are compared through the absolute
            // quaternion dot product, which is near 1 for the same rotation whether it is stored
            // as q or -q.
            double phase = Math.Atan2(arrow.position.z - arrow.parent.position.z, arrow.position.x - arrow.parent.position.x) * 180 / Math.PI;
            Quaternion expected = Quaternion.Euler(90, 90 - (float)phase, 0);
            Quaternion actual = arrow.rotation;
            Assert.True(Math.Abs(expected.x * actual.x + expected.y * actual.y + expected.z * actual.z + expected.w * actual.w) > 0.9999);
        }
    }

    [Fact]
    public void decimalBarsOnlyForAPresetWithADigitRange()
    {
        visualize(false, "Preset_Shor", "Preset_Shor21");
        // Bars whose ket lacks a leading | are the decimal ones. Shor21 gives eight of them, 0 to
        // 7, each with its value label hidden.
        List<GameObject> decimalBars = all("Amplitude(Clone)").Where(a => !ket(a).StartsWith("|")).ToList();
        Assert.Equal(new[] { "0", "1", "2", "3", "4", "5", "6", "7" }, decimalBars.Select(ket));
        Assert.All(decimalBars, a => Assert.False(a.transform.GetChild(1).GetChild(1).gameObject.activeSelf));
        visualize(true, "Preset_Teleportation");
        Assert.All(all("Amplitude(Clone)"), a => Assert.StartsWith("|", ket(a)));
    }

    [Fact]
    public void functionViewDrawsMappingLinesWiresDoubledAfterMeasurementGatesAndBars()
    {
        visualize(true, "Preset_Bell");
        // Only 4 gate objects appear here, against 7 for the same preset in tree view.
        Assert.Equal(4, all("Gate(Clone)").Count);
        Assert.Equal(4 * 5, all("Amplitude(Clone)").Count);
        List<Transform> lines = all("QubitLine(Clone)").Select(g => g.transform).ToList();
        // Two lines from the split, then one per nonzero state through each later gate.
        Assert.Equal(8, lines.Count(l => l.position.y == 0 && l.GetComponent<Renderer>().material.color != Color.white));
        // Qubit 0 is measured by gate 2: its wire is single up to level 2 and doubled after.
        Assert.Equal(new float[] { 0, 6, 12 }, lines.Where(l => near(l.position.y, 3)).Select(l => l.position.z).OrderBy(z => z));
        // The doubled wire's halves sit 0.075 above and below the single wire's height of 3, at z
        // 18 and 24.
        Assert.Equal(new float[] { 18, 24 }, lines.Where(l => near(l.position.y, 3.075f)).Select(l => l.position.z).OrderBy(z => z));
        Assert.Equal(new float[] { 18, 24 }, lines.Where(l => near(l.position.y, 2.925f)).Select(l => l.position.z).OrderBy(z => z));
    }

    [Fact]
    public void qubitTogglesSetAndClearTheirCharacterOfTheStartKet()
    {
        visualize(false, "Preset_Bell");
        // Toggling Qubit_0 changes the first ket character because qubit 0 is the most significant
        // bit, and the toggle turns black while set.
        Assert.Equal("q[0]", label("Qubit_0"));
        Assert.Equal("|00>", startKet());
        // Kept so the test can check the rebuild; Unity's overloaded == reports destroyed objects
        // as null.
        List<GameObject> earlier = all("Amplitude(Clone)");
        run("click Qubit_0");
        Assert.Equal("|10>", startKet());
        Assert.Equal(Color.black, color("Qubit_0"));
        // The rebuild leaves nothing of the earlier view.
        Assert.All(earlier, g => Assert.True(g == null));
        Assert.Equal(20, all("Amplitude(Clone)").Count);
        Assert.Equal(7, all("Gate(Clone)").Count);
        run("click Qubit_1");
        Assert.Equal("|11>", startKet());
        // Clearing qubit 0 leaves qubit 1 set, so each toggle affects only its own character.
        run("click Qubit_0");
        Assert.Equal("|01>", startKet());
    }

    [Fact]
    public void ampColorSwitchesBarsBetweenBlueAndThePhaseColour()
    {
        visualize(false, "Preset_Deutsch", "Preset_DeutschBalanced");
        Color blue = new Color(0, 0, 1);
        // A Func, so the bar is looked up afresh after each click.
        Func<GameObject> negative = () => all("Amplitude(Clone)").First(a => value(a) == "-0.71");
        // Bars start blue. With AmpColor on, -0.71 turns red while 0.71 stays blue, and a second
        // click restores blue.
        Assert.Equal(blue, barColor(negative()));
        run("click AmpColor");
        Assert.Equal(new Color(1, 0, 0), barColor(negative()));
        Assert.Equal(blue, barColor(all("Amplitude(Clone)").First(a => value(a) == "0.71")));
        run("click AmpColor");
        Assert.Equal(blue, barColor(negative()));
    }

    [Fact]
    public void jumpButtonsMoveTheCameraToThePositionsTheViewSet()
    {
        visualize(true, "Preset_Bell");
        // For Bell in function view, Amplitudes sits at (3, 5, -10) and Origin at (0, 5, -10).
        run("click Jump_Amplitudes");
        Assert.Equal(new Vector3(3, 5, -10), find("Camera").transform.position);
        run("click Jump_Origin");
        Assert.Equal(new Vector3(0, 5, -10), find("Camera").transform.position);
    }

    [Fact]
    public void freeCameraMovesWithTheKeysUntilEscape()
    {
        visualize(false, "Preset_Bell");
        Transform camera = find("Camera").transform;
        Vector3 start = camera.position;
        // W does nothing until FreeCamera is clicked. Then W moves one unit along z and D one
        // along x. After Escape the controller is inactive, so S leaves the position alone.
        run("key W");
        Assert.Equal(start, camera.position);
        run("click FreeCamera", "key W", "key D");
        Assert.Equal(start + new Vector3(1, 0, 1), camera.position);
        run("key Escape", "key S");
        Assert.False(CameraController.getInstance().isActive());
        Assert.Equal(start + new Vector3(1, 0, 1), camera.position);
    }

    [Fact]
    public void infoToggleShowsTheDescriptionAndTheHeaderStaysShortWithoutOne()
    {
        visualize(false, "Preset_Bell");
        LayoutElement header = find("HeaderBox").GetComponent<LayoutElement>();
        // There is no InfoBox until InfoToggle is on, and the header's minimum height grows from
        // 60 to 170 while the description shows.
        Assert.Null(find("InfoBox"));
        Assert.Equal(60f, header.minHeight);
        run("click InfoToggle");
        Assert.Equal(DefaultCircuitExtension.DefaultCircuit.Bell.getDescription(), find("InfoText").GetComponent<TMP_Text>().text);
        Assert.Equal(170f, header.minHeight);
        run("click InfoToggle");
        Assert.Null(find("InfoBox"));
        // With no preset chosen, toggling info creates no box and the header keeps its short
        // height.
        visualize(false);
        run("click InfoToggle");
        Assert.Null(find("InfoBox"));
        Assert.Equal(60f, find("HeaderBox").GetComponent<LayoutElement>().minHeight);
    }
}
