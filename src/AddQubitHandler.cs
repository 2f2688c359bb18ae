/*
 * Forwards a click on its UI element to GridManager, calling addQubit.
 */
using QuantumCalculationLibrary;
using UnityEngine;
using UnityEngine.EventSystems;

public class AddQubitHandler : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        GridManager.getInstance().addQubit();
    }
}
