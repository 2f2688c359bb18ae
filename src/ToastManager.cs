using TMPro;
using UnityEngine;

/// <summary>
/// Shows a message to the user until it is cleared. Singleton set in Awake.
/// </summary>
public class ToastManager : MonoBehaviour
{
    [SerializeField]
    private TMP_Text toastText;

    private static ToastManager instance;

    public static ToastManager getInstance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
    }

    public void showToast(string message, ToastType toastType)
    {
        toastText.text = message;
        toastText.color = new Color(0.8f, 0.2f, 0.2f, 1);
        toastText.gameObject.SetActive(true);
    }

    public void clear()
    {
        toastText.gameObject.SetActive(false);
    }
}
