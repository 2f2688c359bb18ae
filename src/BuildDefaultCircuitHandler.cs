/*
 * Drives the preset-circuit buttons and highlights the last one chosen. Each button caches its
 * starting Image color in Start. On click, it clears highlights across the shared registry, paints
 * itself with selectedColor, then asks GridManager to build its circuit. A top-level choice clears
 * every button, while a variation clears only other variations, so the lit top-level button stays
 * lit.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BuildDefaultCircuitHandler : MonoBehaviour, IPointerClickHandler 
{
    [SerializeField]
    private DefaultCircuitExtension.DefaultCircuit defaultCircuit;
    private Color defaultColor;
    /// <summary>
    /// Same channel values as the H gate color in GateTypeExtension.getColor.
    /// </summary>
    private static Color selectedColor = new Color(0.13333334f, 0.43921569f, 0.57647061f, 1f);

    /// <summary>
    /// Static registry of live buttons: entries are added in OnEnable and removed in OnDisable, so a
    /// button that is re-enabled later is added again.
    /// </summary>
    private static List<BuildDefaultCircuitHandler> handlers = new List<BuildDefaultCircuitHandler>();

    void OnEnable()
    {
        handlers.Add(this);
    }

    void Start()
    {
        // Read once in Start, so calling resetColor before Start has run would apply the default,
        // all-zero Color.
        defaultColor = gameObject.GetComponent<Image>().color;
    }

    void OnDisable()
    {
        handlers.Remove(this);
    }

    public static void disableAll()
    {
        foreach (BuildDefaultCircuitHandler handler in handlers)
        {
            handler.resetColor();
        }
    }

    public static void disableAllSubheaders()
    {
        foreach (BuildDefaultCircuitHandler handler in handlers)
        {
            if (handler.defaultCircuit.isVariation()) {
                handler.resetColor();
            }
        }
    }

    public void resetColor() {
        gameObject.GetComponent<Image>().color = defaultColor;
    }

    public void setDefaultCircuit(DefaultCircuitExtension.DefaultCircuit defaultCircuit)
    {
        this.defaultCircuit = defaultCircuit;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Top-level presets clear every highlight; variations leave non-variation buttons as they
        // are.
        if (!defaultCircuit.isVariation()) {
            disableAll();
        } else {
            disableAllSubheaders();
        }
        gameObject.GetComponent<Image>().color = selectedColor;
        GridManager.getInstance().buildDefaultCircuit(defaultCircuit);
    }

}
