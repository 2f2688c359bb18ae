/*
 * Drives the builder scene through run, using commands such as "click Gate_X" that name scene
 * objects. It then checks tile colours and labels, GridManager's static state and which objects
 * find still sees. Tiles are named Tile_column_row. xUnit makes a new instance for each test, so
 * the constructor's Scenes.start runs before every one.
 */
using ClassLibrary1.gates;
using QuantumCalculationLibrary;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class BuilderSceneTests
{
    /// <summary>
    /// Highlight colour of the chosen preset and of its family button; buttons that are not chosen
    /// are compared against Color.white.
    /// </summary>
    private static readonly Color selected = new Color(0.13333334f, 0.43921569f, 0.57647061f, 1f);

    public BuilderSceneTests()
    {
        Scenes.start(false);
    }

    [Fact]
    public void pickedGateIsPreviewedAtHalfAlphaAndLeavingRestoresTheTile()
    {
        // Hovering a tile with X picked previews X's colour at alpha 0.5 along with its label, and
        // exit restores the EMPTY colour and the one-space label.
        run("click Gate_X", "enter Tile_0_0");
        Assert.Equal(GateType.X, GridManager.getInstance().getGateType());
        Color x = GateType.X.getColor();
        Assert.Equal(new Color(x.r, x.g, x.b, 0.5f), color("Tile_0_0"));
        Assert.Equal("X", label("Tile_0_0"));
        run("exit Tile_0_0");
        Assert.Equal(GateType.EMPTY.getColor(), color("Tile_0_0"));
        Assert.Equal(" ", label("Tile_0_0"));
    }

    [Fact]
    public void placedGateIsShownAndASecondGateInItsColumnIsRefused()
    {
        // X is refused because H already fills column 0, so Tile_0_1 keeps the EMPTY colour.
        run("click Gate_H", "click Tile_0_0", "click Gate_X", "click Tile_0_1");
        Assert.Equal(GateType.H.getColor(), color("Tile_0_0"));
        Assert.Equal("H", label("Tile_0_0"));
        Assert.Equal(GateType.EMPTY.getColor(), color("Tile_0_1"));
        Assert.Equal("Only one gate per column", find("Toast").GetComponent<TMPro.TMP_Text>().text);
        // A control and a cleared cell are not gates.
        run("click Gate_CONTROL", "click Tile_0_1", "click Gate_EMPTY", "click Tile_0_0", "click Gate_X", "click Tile_0_0");
        // CONTROL is accepted beside H, and clearing row 0 leaves column 0 without a gate, so the
        // later X goes in.
        Assert.Equal(GateType.CONTROL.getColor(), color("Tile_0_1"));
        Assert.Equal(GateType.X.getColor(), color("Tile_0_0"));
        run("click Gate_M", "click Tile_1_0");
        Assert.Equal(GateType.M.getColor(), color("Tile_1_0"));
        // Placing M switches the tile's children: the second becomes active and the first
        // inactive.
        Assert.True(find("Tile_1_0").transform.GetChild(1).gameObject.activeSelf);
        Assert.False(find("Tile_1_0").transform.GetChild(0).gameObject.activeSelf);
    }

    [Fact]
    public void addColumnInsertsAnEmptyColumnAndShiftsTheGatesRight()
    {
        Assert.Equal(0.2f, color("AddColumn_3").a);
        run("enter AddColumn_3");
        Assert.Equal(1f, color("AddColumn_3").a);
        run("exit AddColumn_3");
        Assert.Equal(0.2f, color("AddColumn_3").a);
        // The Grover presets reach the last column, which moves into a new one.
        run("click Preset_Grover", "click Preset_Grover101", "click AddColumn_3");
        // The new column 3 is empty and the columns from 3 on move right by one, so the gates
        // checked at 7, 8 and 51 are the ones the presets put at 6, 7 and 50.
        Assert.Equal(GateType.H.getColor(), color("Tile_2_2"));
        Assert.Equal(GateType.EMPTY.getColor(), color("Tile_3_0"));
        Assert.Equal(GateType.EMPTY.getColor(), color("Tile_3_2"));
        Assert.Equal(GateType.H.getColor(), color("Tile_7_2"));
        Assert.Equal(GateType.CONTROL.getColor(), color("Tile_8_0"));
        Assert.Equal(GateType.H.getColor(), color("Tile_51_2"));
    }

    [Fact]
    public void qubitRowsFollowAddAndRemoveWithinTheBounds()
    {
        Color hidden = new Color(0, 0, 0, 0);
        // Starting from two rows, one removal turns row 1's tile fully transparent and the second
        // is refused, leaving height 1 and an active toast.
        run("click RemoveQubit");
        Assert.Null(find("QubitLine_1"));
        Assert.Equal(hidden, color("Tile_0_1"));
        run("click RemoveQubit");
        Assert.Equal(1, GridManager.getHeight());
        Assert.NotNull(find("Toast"));
        // Six additions reach 7, the upper bound, so the eighth is refused.
        for (int i = 0; i < 6; i++)
        {
            run("click AddQubit");
        }
        Assert.Equal(7, GridManager.getHeight());
        Assert.NotNull(find("QubitLine_6"));
        Assert.Equal(GateType.EMPTY.getColor(), color("Tile_0_6"));
        run("click AddQubit");
        Assert.Equal(7, GridManager.getHeight());
        Assert.Equal("No more than 7 qubits", find("Toast").GetComponent<TMPro.TMP_Text>().text);
    }

    [Fact]
    public void presetLaysOutItsGatesHeightAndDescriptionAndIsHighlighted()
    {
        // Bell sets the height back to 2 and clears the toast left by the refused removal; find
        // returns only active objects, so null means the toast is hidden.
        run("click RemoveQubit", "click RemoveQubit", "click Preset_Bell");
        Assert.Null(find("Toast"));
        Assert.Equal(2, GridManager.getHeight());
        Assert.Equal(GateType.H.getColor(), color("Tile_0_0"));
        Assert.Equal(GateType.CONTROL.getColor(), color("Tile_1_0"));
        Assert.Equal(GateType.X.getColor(), color("Tile_1_1"));
        Assert.Equal(DefaultCircuitExtension.DefaultCircuit.Bell.getDescription(), find("Info").GetComponent<TMPro.TMP_Text>().text);
        Assert.Equal(selected, color("Preset_Bell"));
        // Toffoli replaces Bell's layout instead of adding to it: column 0 is empty again and the
        // highlight moves.
        run("click Preset_Toffoli");
        Assert.Equal(3, GridManager.getHeight());
        Assert.Equal(GateType.EMPTY.getColor(), color("Tile_0_0"));
        Assert.Equal(GateType.TInv.getColor(), color("Tile_4_2"));
        Assert.Equal("T'", label("Tile_4_2"));
        Assert.Equal(Color.white, color("Preset_Bell"));
        Assert.Equal(selected, color("Preset_Toffoli"));
    }

    [Fact]
    public void familyFillsTheVariationRowAndAVariationStaysHighlightedWithIt()
    {
        // Opening the Grover family only fills the variation row: the Z placed beforehand at
        // Tile_5_0 and the height of 2 stay as they were.
        run("click Gate_Z", "click Tile_5_0", "click Preset_Grover");
        // Button names end in the index as three binary digits. For example, i = 5 gives "101", so
        // Preset_Grover101 must read |101>.
        Assert.Equal(new[] { "|000>", "|001>", "|010>", "|011>", "|100>", "|101>", "|110>", "|111>" },
            Enumerable.Range(0, 8).Select(i => label("Preset_Grover" + System.Convert.ToString(i, 2).PadLeft(3, '0'))));
        Assert.Equal(GateType.Z.getColor(), color("Tile_5_0"));
        Assert.Equal(2, GridManager.getHeight());
        run("click Preset_Grover101");
        Assert.Equal(GateType.X.getColor(), color("Tile_5_1"));
        Assert.Equal(3, GridManager.getHeight());
        run("click Preset_Grover000");
        // With a variation chosen, both it and its family stay highlighted, while the variation
        // chosen before loses its highlight.
        Assert.Equal(selected, color("Preset_Grover"));
        Assert.Equal(selected, color("Preset_Grover000"));
        Assert.Equal(Color.white, color("Preset_Grover101"));
        // Opening Shor empties the variation row, drops Grover's highlight and fills the row with
        // Shor's variations.
        run("click Preset_Shor");
        Assert.Null(find("Preset_Grover000"));
        Assert.Equal(Color.white, color("Preset_Grover"));
        Assert.Equal("15", label("Preset_Shor15"));
        Assert.Equal("21", label("Preset_Shor21"));
        // Shor 15 swaps rows 4 and 6 under counting qubit 1.
        run("click Preset_Shor15");
        Assert.Equal(new[] { GateType.CONTROL, GateType.CONTROL, GateType.X }.Select(t => t.getColor()), new[] { 1, 4, 6 }.Select(row => color("Tile_10_" + row)));
    }

    [Fact]
    public void buildTurnsTheVisibleGridIntoACircuitColumnByColumn()
    {
        // Column 0 is empty, column 2 holds a controlled X, column 4 only a gate on a hidden row.
        run("click Gate_H", "click Tile_1_0", "click Gate_X", "click Tile_2_1", "click Gate_CONTROL", "click Tile_2_0",
            "click AddQubit", "click Gate_Z", "click Tile_4_2", "click RemoveQubit", "click Build");
        // Only visible rows count: Z sits on the row removed before Build and column 0 is empty.
        // The CONTROL becomes X's control list rather than a gate, leaving H on target 0 and then
        // X on target 1.
        Circuit circuit = GridManager.getCircuit();
        Assert.Equal(2, circuit.getQubitCount());
        Assert.Equal(new[] { GateType.H, GateType.X }, circuit.getGates().Select(g => g.getGateType()));
        Assert.Equal(new[] { 0, 1 }, circuit.getGates().Select(g => g.getTarget()));
        Assert.Equal(new List<int> { 0 }, circuit.getGates()[1].getControl());
        // Build leaves the builder scene: find sees no Grid but does see a live Generator.
        Assert.Null(find("Grid"));
        Assert.NotNull(find("Generator"));
    }
}
