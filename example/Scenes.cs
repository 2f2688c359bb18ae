/*
 * Registers builder callbacks for the CircuitBuilder and Visualization scenes with Host, then
 * turns each typed line into one Host action followed by one frame. The builders create prefabs
 * that carry only the components and children the scene scripts read. They then create the
 * scripts' objects and fill their serialized fields by name through Host.setField. Buttons are
 * named objects with an Image and a handler, so a command such as "click Gate_H" reaches them by
 * name. funcView is captured in the Visualization callback, so every load of that scene uses the
 * same view.
 */
using Assets.Scripts.QDD;
using ClassLibrary1.gates;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityHost;

/// <summary>
/// The editor's part: the two scenes built from the project's components, with plain prefabs that
/// have just the components and children that the code reads, and the typed commands.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Each name must parse as a GateType in Enum.Parse below, which throws on an unknown name.
    /// Each one becomes a button named Gate_&lt;name&gt;.
    /// </summary>
    private static readonly string[] paletteGates = { "EMPTY", "H", "X", "Xsqrt", "Y", "Ysqrt", "Z", "M", "T", "TInv", "S", "SInv", "CONTROL" };
    /// <summary>
    /// Each entry is the name of a GameObjectBuilder field, filled with a Material of the same
    /// name.
    /// </summary>
    private static readonly string[] gateMaterials = { "hText", "xText", "x2Text", "yText", "y2Text", "zText", "tText", "invTText", "sText", "invSText", "mText" };

    public static void start(bool funcView)
    {
        // Both scenes are registered before the first LoadScene names one.
        Host.registerScene("CircuitBuilder", buildCircuitBuilder);
        Host.registerScene("Visualization", () => buildVisualization(funcView));
        SceneManager.LoadScene("CircuitBuilder");
        // One frame runs before any line is read.
        Host.runFrame();
    }

    /// <summary>
    /// Runs one command, then a frame, and returns what it prints.
    /// </summary>
    public static string run(string line)
    {
        // Splits into at most two parts, so an argument keeps its inner spaces. An empty line
        // yields no words, switches on "" and reports an unknown command.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        // Stays true for key, show and unknown commands, so their output is returned. Only click,
        // enter and exit can set it false.
        bool found = true;
        string output = "";
        switch (words.Length > 0 ? words[0] : "")
        {
            case "click":
                found = Host.click(argument);
                break;
            case "enter":
                found = Host.enter(argument);
                break;
            case "exit":
                found = Host.exit(argument);
                break;
            case "key":
                // "key Escape" gives KeyCode.Escape, which CameraController reads to leave free
                // movement. TryParse also accepts a numeric string.
                if (Enum.TryParse(argument, out KeyCode key))
                {
                    Host.press(key);
                }
                else
                {
                    output = "unknown key: " + argument + "\n";
                }
                break;
            case "show":
                output = Host.show(argument);
                break;
            default:
                output = "unknown command: " + line + "\n";
                break;
        }
        // Runs after every command, known or not.
        Host.runFrame();
        // The not-found message replaces output, which is still empty for click, enter and exit.
        return found ? output : "no live object named " + argument + "\n";
    }

    private static void buildCircuitBuilder()
    {
        GameObject tile = Host.prefab("Tile");
        tile.AddComponent<Image>();
        tile.AddComponent<GateTile>();
        // Label is added first, so it is child 0 of the tile, and Icon is child 1.
        prefabPart("Label", tile).AddComponent<TMP_Text>();
        prefabPart("Icon", tile).AddComponent<Image>();
        GameObject addColumn = Host.prefab("AddColumn");
        addColumn.AddComponent<Image>();
        // GridManager instantiates one AddColumn per column and gives it the column index.
        addColumn.AddComponent<AddColumnHandler>();
        prefabPart("Label", addColumn).AddComponent<TMP_Text>().text = "+";
        GameObject qubitLine = Host.prefab("QubitLine");
        qubitLine.AddComponent<Image>().color = Color.black;
        GameObject presetButton = Host.prefab("PresetButton");
        presetButton.AddComponent<Image>();
        presetButton.AddComponent<BuildDefaultCircuitHandler>();
        prefabPart("Label", presetButton).AddComponent<TMP_Text>().color = Color.black;

        GridManager gridManager = new GameObject("Grid").AddComponent<GridManager>();
        Host.setField(gridManager, "tilePrefab", tile);
        Host.setField(gridManager, "addColumnPrefab", addColumn);
        Host.setField(gridManager, "qubitLinePrefab", qubitLine);
        HeaderController headerController = new GameObject("Header").AddComponent<HeaderController>();
        Host.setField(headerController, "buttonPrefab", presetButton);
        Host.setField(headerController, "subHeader", new GameObject("SubHeader").transform);
        GameObject info = new GameObject("Info");
        // The manager and its text sit on the same Info object.
        Host.setField(info.AddComponent<InfoMessageManager>(), "infoText", info.AddComponent<TMP_Text>());
        GameObject toast = new GameObject("Toast");
        Host.setField(new GameObject("ToastManager").AddComponent<ToastManager>(), "toastText", toast.AddComponent<TMP_Text>());
        // Deactivated after its text is assigned, so ToastManager keeps a reference to a hidden
        // text.
        toast.SetActive(false);

        button<AddQubitHandler>("AddQubit");
        button<RemoveQubitHandler>("RemoveQubit");
        Host.setField(button<BuildCircuitHandler>("Build"), "gridManager", gridManager);
        foreach (string gate in paletteGates)
        {
            // "Xsqrt" parses to GateType.Xsqrt on the button Gate_Xsqrt.
            Host.setField(button<SelectGateHandler>("Gate_" + gate), "gateType", Enum.Parse<GateType>(gate));
        }
    }

    private static void buildVisualization(bool funcView)
    {
        GameObject gate = rendererPrefab("Gate");
        prefabPart("Face", gate).AddComponent<MeshRenderer>();
        GameObject amplitude = Host.prefab("Amplitude");
        GameObject bar = prefabPart("Bar", amplitude);
        bar.AddComponent<MeshRenderer>();
        // Circle and Arrow hang under Bar, not under Amplitude.
        prefabPart("Circle", bar).AddComponent<MeshRenderer>();
        prefabPart("Arrow", bar).AddComponent<MeshRenderer>();
        GameObject labels = prefabPart("Labels", amplitude);
        prefabPart("Ket", labels).AddComponent<TMP_Text>();
        prefabPart("Value", labels).AddComponent<TMP_Text>();
        GameObject toggle = Host.prefab("Toggle");
        toggle.AddComponent<Image>();
        toggle.AddComponent<ToggleQubitHandler>();
        // GameObjectGenerator.Start reads child 0's TMP_Text of each toggle to write "q[q]".
        prefabPart("Label", toggle).AddComponent<TMP_Text>().color = Color.black;

        GameObject qdd = new GameObject("QDD");
        // GameObjectGenerator.rebuild reaches the manager through gameObjectBuilder.GetComponent,
        // so it must sit on the builder's object.
        qdd.AddComponent<GameObjectManager>();
        GameObjectBuilder gameObjectBuilder = qdd.AddComponent<GameObjectBuilder>();
        gameObjectBuilder.gatePrefab = gate;
        gameObjectBuilder.controlPrefab = rendererPrefab("Control");
        gameObjectBuilder.qubitLinePrefab = rendererPrefab("QubitLine");
        gameObjectBuilder.sideEndPrefab = rendererPrefab("SideEnd");
        gameObjectBuilder.amplitudePrefab = amplitude;
        foreach (string material in gateMaterials)
        {
            Host.setField(gameObjectBuilder, material, new Material { name = material });
        }
        // CameraController's Awake sets the instance that GameObjectGenerator.Start uses to jump
        // to Origin.
        new GameObject("Camera").AddComponent<CameraController>();
        GameObjectGenerator generator = new GameObject("Generator").AddComponent<GameObjectGenerator>();
        Host.setField(generator, "gameObjectBuilder", gameObjectBuilder);
        Host.setField(generator, "togglePrefab", toggle);
        // Chooses FuncViewBuilder over TreeViewBuilder in GameObjectGenerator.build.
        Host.setField(generator, "useFuncView", funcView);

        GameObject headerBox = new GameObject("HeaderBox");
        headerBox.AddComponent<LayoutElement>();
        GameObject infoBox = new GameObject("InfoBox");
        // Builds the chain HeaderBox, then InfoBox, then InfoText.
        infoBox.transform.SetParent(headerBox.transform);
        GameObject infoText = new GameObject("InfoText");
        infoText.transform.SetParent(infoBox.transform);
        HeaderManager headerManager = new GameObject("HeaderManager").AddComponent<HeaderManager>();
        Host.setField(headerManager, "headerBox", headerBox);
        Host.setField(headerManager, "infoTextBox", infoBox);
        Host.setField(headerManager, "circuitInfoText", infoText.AddComponent<TMP_Text>());

        button<InfoToggleHandler>("InfoToggle");
        button<ToggleAmpColorHandler>("AmpColor");
        button<ToggleCameraControllerActive>("FreeCamera");
        Host.setField(button<JumpButtonHandler>("Jump_Origin"), "jumpPosition", CameraJumpPosition.Origin);
        // The Amplitudes jump exists only in the function view.
        if (funcView)
        {
            Host.setField(button<JumpButtonHandler>("Jump_Amplitudes"), "jumpPosition", CameraJumpPosition.Amplitudes);
        }
    }

    /// <summary>
    /// Returns the added handler, so callers can set its fields directly.
    /// </summary>
    private static T button<T>(string name) where T : Component, new()
    {
        GameObject button = new GameObject(name);
        button.AddComponent<Image>();
        return button.AddComponent<T>();
    }

    private static GameObject rendererPrefab(string name)
    {
        GameObject prefab = Host.prefab(name);
        prefab.AddComponent<MeshRenderer>();
        return prefab;
    }

    private static GameObject prefabPart(string name, GameObject parent)
    {
        GameObject part = Host.prefab(name);
        // The order of prefabPart calls sets the child order under parent.
        part.transform.SetParent(parent.transform);
        return part;
    }
}
