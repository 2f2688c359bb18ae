/*
 * A button that stays faint (alpha 0.2) until the pointer is over it and then turns fully opaque.
 * On click, it asks GridManager to add a column, passing the gate id set through setGateId.
 */
using QuantumCalculationLibrary;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class AddColumnHandler : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{
    private int gateId;
    public void setGateId(int gateId)
    {
        this.gateId = gateId;
    }

    void Start()
    {
        setA(0.2f);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        GridManager.getInstance().addColumn(gateId);
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        setA(1);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        setA(0.2f);
    }

    /// <summary>
    /// Changes only the alpha and keeps the RGB, on both this Image and the TMP text of the first
    /// child.
    /// </summary>
    private void setA(float a)
    {
        Color color = this.GetComponent<Image>().color;
        this.GetComponent<Image>().color = new Color(color.r, color.g, color.b, a);

        Color colorText = transform.GetChild(0).GetComponent<TMPro.TMP_Text>().color;

        transform.GetChild(0).GetComponent<TMPro.TMP_Text>().color = new Color(colorText.r, colorText.g, colorText.b, a);
    }
}
