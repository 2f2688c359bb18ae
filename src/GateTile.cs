/*
 * Draws one grid cell for a qubit id and a gate id, filled with its gate type's color. The cell
 * shows either the type's abbreviation in child 0 or, when the abbreviation is null, child 1
 * instead. Hovering previews GridManager's currently chosen gate type at half alpha without
 * changing the stored type, and exiting restores it. A click asks GridManager to apply that chosen
 * type to this cell. Hidden cells get a fully transparent image and text.
 */
using QuantumCalculationLibrary;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using ClassLibrary1.gates;
using System;

public class GateTile : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{
    private GateType gateType;
    private bool isHidden;
    private int qubitId;
    private int gateId;
    private static Color hiddenColor = new Color(0, 0, 0, 0);

    [SerializeField]
    private Material mMaterial;

    public void setIsHidden(bool isHidden)
    {
        this.isHidden = isHidden;
        resetState();
    }

    public void init(int gateId, int qubitId, bool isHidden, GateType gateType)
    {
        this.qubitId = qubitId;
        this.gateId = gateId;
        this.isHidden = isHidden;
        this.gateType = gateType;
        resetState();
    }

    public void setGateType(GateType gateType)
    {
        this.gateType = gateType;
        resetState();
    }

    public void resetState()
    {
        setState(gateType.getColor(), gateType.getAbbr());
    }

    public void setState(Color color, String abbr)
    {
        GetComponent<Image>().color = isHidden ? hiddenColor : color;
        // A null abbreviation comes only from M in GateTypeExtension: the text child is turned off
        // and child 1 is shown unless the tile is hidden.
        if (abbr == null)
        {
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(!isHidden);
        } else
        {
            transform.GetChild(0).gameObject.SetActive(true);
            transform.GetChild(1).gameObject.SetActive(false);
            transform.GetChild(0).GetComponent<TMPro.TMP_Text>().text = abbr;
            Color colorText = isHidden ? hiddenColor : new Color(1, 1, 1, 1);
            transform.GetChild(0).GetComponent<TMPro.TMP_Text>().color = colorText;
        }

    }

    public void OnPointerClick(PointerEventData eventData)
    {
        GridManager.getInstance().applyGate(qubitId, gateId, GridManager.getInstance().getGateType());
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        GateType gateType = GridManager.getInstance().getGateType();
        Color color = gateType.getColor();
        // Alpha is halved: for example, X's alpha of 1 becomes 0.5, and EMPTY's 0.04 becomes 0.02.
        setState(new Color(color.r, color.g, color.b, color.a / 2), gateType.getAbbr());
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        resetState();
    }
}
