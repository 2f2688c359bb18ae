/*
 * Clicking this object shows or hides the header's circuit info panel.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class InfoToggleHandler : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        HeaderManager.getInstance().toggleText();
    }
}
