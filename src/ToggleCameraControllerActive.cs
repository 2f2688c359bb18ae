/*
 * On click, turns the camera controller on if it is off; it never turns it off.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ToggleCameraControllerActive : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        if (!CameraController.getInstance().isActive()) CameraController.getInstance().toggleActive();
    }
}
