/*
 * Forwards a click to the GridManager assigned in the Inspector, calling its switchScene.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BuildCircuitHandler : MonoBehaviour, IPointerClickHandler
{

    [SerializeField]
    private GridManager gridManager;

    public void OnPointerClick(PointerEventData eventData)
    {
        gridManager.switchScene();
    }

}
