/*
 * Forwards a click on its UI element to GridManager, calling removeQubit.
 */
using QuantumCalculationLibrary;
using UnityEngine;
using UnityEngine.EventSystems;

public class RemoveQubitHandler : MonoBehaviour, IPointerClickHandler
{

    public void OnPointerClick(PointerEventData eventData)
    {
        GridManager.getInstance().removeQubit();
    }
}
