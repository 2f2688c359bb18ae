/*
 * On click, moves the camera to the jump position set in the Inspector.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class JumpButtonHandler : MonoBehaviour, IPointerClickHandler
{
    [SerializeField]
    private CameraJumpPosition jumpPosition;
    public void OnPointerClick(PointerEventData eventData)
    {
        CameraController.getInstance().jump(jumpPosition);
    }
}
