/*
 * Shows or hides a circuit description panel under a header and resizes the header to match. Start
 * registers the single instance, reads the default circuit's description through
 * InfoMessageManager, then hides the panel. After that, each toggleText call flips the panel, and
 * InfoToggleHandler makes that call on click.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class HeaderManager : MonoBehaviour
{
    [SerializeField]
    private GameObject headerBox;
    [SerializeField]
    private GameObject infoTextBox;
    [SerializeField]
    private TMP_Text circuitInfoText;

    private string text;
    private bool infoTextActive;

    static HeaderManager instance;
    public static HeaderManager getInstance ()
    {
        return instance;
    }

    // Start is called before the first frame update
    void Start()
    {
        // A second HeaderManager in the scene throws instead of replacing the first.
        if (instance != null)
        {
            throw new System.Exception("Can't initialize more than one HeaderManager");
        } else {
            instance = this;
        }
        DefaultCircuitExtension.DefaultCircuit? defaultCircuit = InfoMessageManager.getInstance().getDefaultCircuit();
        text = (defaultCircuit == null) ? "" : DefaultCircuitExtension.getDescription(defaultCircuit.Value);
        // Set to true so the toggleText call below flips it to false, which leaves the panel
        // hidden at startup.
        infoTextActive = true;
        toggleText();
    }

    public void toggleText ()
    {
        infoTextActive = !infoTextActive;
        // An empty description keeps the panel hidden whatever the flag says.
        if (text != "" && infoTextActive)
        {
            infoTextBox.SetActive(true);
            LayoutElement layoutElement = headerBox.GetComponent<LayoutElement>();
            layoutElement.minHeight = 170f;
            circuitInfoText.text = text;
        } else {
            infoTextBox.SetActive(false);
            LayoutElement layoutElement = headerBox.GetComponent<LayoutElement>();
            layoutElement.minHeight = 60f;
        }
    }
}
