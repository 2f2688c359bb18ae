using ClassLibrary1.gates;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Palette button that picks the gate that a click on a tile applies.
/// </summary>
public class SelectGateHandler : MonoBehaviour, IPointerClickHandler
{
    [SerializeField]
    private GateType gateType;

    public void OnPointerClick(PointerEventData eventData)
    {
        GridManager.getInstance().setGateType(gateType);
    }
}
