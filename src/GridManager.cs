using ClassLibrary1.gates;
using QuantumCalculationLibrary;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The circuit builder's grid of GateTile cells, one row per qubit and one column per gate step.
/// Singleton set in Awake.
/// </summary>
public class GridManager : MonoBehaviour
{
    [SerializeField]
    private GameObject tilePrefab;
    [SerializeField]
    private GameObject addColumnPrefab;
    [SerializeField]
    private GameObject qubitLinePrefab;

    /// <summary>
    /// Seven rows, as Shor 15 uses; 51 columns, as the Grover presets reach column 50.
    /// </summary>
    private const int rowCount = 7;
    private const int startColumnCount = 51;

    private static int height = 2;
    private static Circuit circuit;
    private static GridManager instance;

    private GateType gateType = GateType.H;
    /// <summary>
    /// gateTypes[column][row], drawn by tiles[column][row].
    /// </summary>
    private List<GateType[]> gateTypes = new List<GateType[]>();
    private List<GateTile[]> tiles = new List<GateTile[]>();
    private List<GameObject> qubitLines = new List<GameObject>();

    public static GridManager getInstance()
    {
        return instance;
    }

    public static void setHeight(int height)
    {
        GridManager.height = height;
    }

    public static int getHeight()
    {
        return height;
    }

    /// <summary>
    /// The circuit that the last switchScene built, for the visualization.
    /// </summary>
    public static Circuit getCircuit()
    {
        return circuit;
    }

    void Awake()
    {
        instance = this;
        height = 2;
    }

    void Start()
    {
        for (int column = 0; column < startColumnCount; column++)
        {
            addTileColumn();
        }
        generateQubitLines();
    }

    private void addTileColumn()
    {
        int column = tiles.Count;
        GateTile[] columnTiles = new GateTile[rowCount];
        for (int row = 0; row < rowCount; row++)
        {
            GameObject tile = Instantiate(tilePrefab, new Vector3(column, -row, 0), Quaternion.identity);
            tile.name = "Tile_" + column + "_" + row;
            columnTiles[row] = tile.GetComponent<GateTile>();
            columnTiles[row].init(column, row, row >= height, GateType.EMPTY);
        }
        tiles.Add(columnTiles);
        gateTypes.Add(new GateType[rowCount]);
        GameObject addColumnButton = Instantiate(addColumnPrefab, new Vector3(column - 0.5f, 1, 0), Quaternion.identity);
        addColumnButton.name = "AddColumn_" + column;
        addColumnButton.GetComponent<AddColumnHandler>().setGateId(column);
    }

    public GateType getGateType()
    {
        return gateType;
    }

    /// <summary>
    /// Picks the gate that a click on a tile applies.
    /// </summary>
    public void setGateType(GateType gateType)
    {
        this.gateType = gateType;
    }

    public void setGateType(int gateId, int qubitId, GateType gateType)
    {
        gateTypes[gateId][qubitId] = gateType;
        tiles[gateId][qubitId].setGateType(gateType);
    }

    /// <summary>
    /// A column holds at most one gate; its other cells are CONTROL or EMPTY.
    /// </summary>
    public void applyGate(int qubitId, int gateId, GateType gateType)
    {
        for (int row = 0; row < rowCount && isGate(gateType); row++)
        {
            if (row != qubitId && isGate(gateTypes[gateId][row]))
            {
                ToastManager.getInstance().showToast("Only one gate per column", ToastType.Error);
                return;
            }
        }
        setGateType(gateId, qubitId, gateType);
    }

    private static bool isGate(GateType gateType)
    {
        return gateType != GateType.EMPTY && gateType != GateType.CONTROL;
    }

    /// <summary>
    /// Inserts an empty column at gateId; the columns from there on move one to the right.
    /// </summary>
    public void addColumn(int gateId)
    {
        addTileColumn();
        gateTypes.Insert(gateId, gateTypes[gateTypes.Count - 1]);
        gateTypes.RemoveAt(gateTypes.Count - 1);
        for (int column = gateId; column < tiles.Count; column++)
        {
            for (int row = 0; row < rowCount; row++)
            {
                tiles[column][row].setGateType(gateTypes[column][row]);
            }
        }
    }

    public void addQubit()
    {
        if (height >= rowCount)
        {
            ToastManager.getInstance().showToast("No more than " + rowCount + " qubits", ToastType.Error);
            return;
        }
        height++;
        generateQubitLines();
        disableOutOfRangeTiles();
    }

    public void removeQubit()
    {
        if (height <= 1)
        {
            ToastManager.getInstance().showToast("At least one qubit is needed", ToastType.Error);
            return;
        }
        height--;
        generateQubitLines();
        disableOutOfRangeTiles();
    }

    /// <summary>
    /// One qubit line per visible row, replacing the earlier ones.
    /// </summary>
    public void generateQubitLines()
    {
        qubitLines.ForEach(Destroy);
        qubitLines.Clear();
        for (int row = 0; row < height; row++)
        {
            GameObject qubitLine = Instantiate(qubitLinePrefab, new Vector3(tiles.Count / 2f, -row, 0.1f), Quaternion.identity);
            qubitLine.name = "QubitLine_" + row;
            qubitLines.Add(qubitLine);
        }
    }

    public void disableOutOfRangeTiles()
    {
        foreach (GateTile[] columnTiles in tiles)
        {
            for (int row = 0; row < rowCount; row++)
            {
                columnTiles[row].setIsHidden(row >= height);
            }
        }
    }

    public void resetCircuit()
    {
        for (int column = 0; column < tiles.Count; column++)
        {
            for (int row = 0; row < rowCount; row++)
            {
                setGateType(column, row, GateType.EMPTY);
            }
        }
    }

    public void buildDefaultCircuit(DefaultCircuitExtension.DefaultCircuit defaultCircuit)
    {
        defaultCircuit.getGenerator(this).generate();
    }

    /// <summary>
    /// Builds the circuit of the visible rows column by column, skipping columns without a gate,
    /// and switches to the visualization.
    /// </summary>
    public void switchScene()
    {
        List<Gate> gates = new List<Gate>();
        foreach (GateType[] column in gateTypes)
        {
            int target = -1;
            List<int> controls = new List<int>();
            for (int row = 0; row < height; row++)
            {
                if (column[row] == GateType.CONTROL)
                {
                    controls.Add(row);
                }
                else if (isGate(column[row]))
                {
                    target = row;
                }
            }
            if (target >= 0)
            {
                gates.Add(column[target].generate(target, controls));
            }
        }
        circuit = new Circuit(height, gates);
        SceneManager.LoadScene("Visualization");
    }
}
