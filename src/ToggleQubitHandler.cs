/*
 * A clickable qubit toggle that flips its state, swaps its colours and sends a signed bit mask to
 * GameObjectGenerator.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;

public class ToggleQubitHandler : MonoBehaviour, IPointerClickHandler
{
    private bool active;
    private int index;
    public void OnPointerClick(PointerEventData eventData)
    {
        active = !active;
        // Index 3 gives mask 8, sent as 8 when turning on and -8 when turning off.
        int mask = (int)Math.Pow(2, index);
        updateUI();
        GameObjectGenerator.getInstance().updateStartState(active ? mask : mask * -1);
    }
    public void updateUI()
    {
        GetComponent<Image>().color = (active ? Color.black : Color.white);
        transform.GetChild(0).GetComponent<TMP_Text>().color = (active ? Color.white : Color.black);
    }
    /// <summary>
    /// Until this is called, index stays 0 and the mask is 1.
    /// </summary>
    public void init(int index)
    {
        this.index = index;
    }
}
