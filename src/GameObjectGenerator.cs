using Assets.Scripts.QDD;
using Assets.Scripts.QDD.object_builders;
using QuantumCalculationLibrary;
using TMPro;
using UnityEngine;

/// <summary>
/// Builds the visualization of the circuit from GridManager.switchScene, from a start state that
/// the qubit toggles change. Singleton set in Awake.
/// </summary>
public class GameObjectGenerator : MonoBehaviour
{
    [SerializeField]
    private GameObjectBuilder gameObjectBuilder;
    [SerializeField]
    private GameObject togglePrefab;
    /// <summary>
    /// The function view instead of the tree.
    /// </summary>
    [SerializeField]
    private bool useFuncView;

    private Circuit circuit;
    private int startState;
    private DefaultCircuitExtension.DefaultCircuit? defaultCircuit;

    private static GameObjectGenerator instance;

    public static GameObjectGenerator getInstance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// One toggle per qubit: qubit q is character q of the start ket, the bit 2^(n - 1 - q).
    /// </summary>
    void Start()
    {
        circuit = GridManager.getCircuit();
        defaultCircuit = InfoMessageManager.getInstance().getDefaultCircuit();
        int qubitCount = circuit.getQubitCount();
        for (int q = 0; q < qubitCount; q++)
        {
            GameObject toggle = Instantiate(togglePrefab, transform);
            toggle.name = "Qubit_" + q;
            toggle.GetComponent<ToggleQubitHandler>().init(qubitCount - 1 - q);
            toggle.transform.GetChild(0).GetComponent<TMP_Text>().text = "q[" + q + "]";
        }
        build();
        CameraController.getInstance().jump(CameraJumpPosition.Origin);
    }

    /// <summary>
    /// A positive mask sets that bit of the start state, a negative one clears the bit -mask.
    /// </summary>
    public void updateStartState(int mask)
    {
        startState = mask > 0 ? startState | mask : startState & ~(-mask);
        rebuild();
    }

    public void rebuild()
    {
        gameObjectBuilder.GetComponent<GameObjectManager>().destroyAll();
        build();
    }

    private void build()
    {
        ViewBuilder viewBuilder = useFuncView
            ? new FuncViewBuilder(gameObjectBuilder, circuit, startState)
            : new TreeViewBuilder(gameObjectBuilder, circuit, startState);
        viewBuilder.build(defaultCircuit);
    }
}
