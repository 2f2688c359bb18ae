/*
 * Each click flips a shared colour flag and has GameObjectGenerator rebuild so the change shows.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;

public class ToggleAmpColorHandler : MonoBehaviour, IPointerClickHandler
{
    [SerializeField]
    private CameraJumpPosition jumpPosition;
    /// <summary>
    /// Static, so all handlers share one flag; it starts false.
    /// </summary>
    private static bool _useColor;
    public static bool useColor ()
    {
        return _useColor;
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        _useColor = !_useColor;
        GameObjectGenerator.getInstance().rebuild();
    }
}
