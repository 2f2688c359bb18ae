using TMPro;
using UnityEngine;

/// <summary>
/// Shows the chosen preset's description in the builder. The preset is static, so the
/// visualization still reads it after the scene switch. Singleton set in Awake.
/// </summary>
public class InfoMessageManager : MonoBehaviour
{
    [SerializeField]
    private TMP_Text infoText;

    private static DefaultCircuitExtension.DefaultCircuit? defaultCircuit;
    private static InfoMessageManager instance;

    public static InfoMessageManager getInstance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
        defaultCircuit = null;
    }

    public void set(DefaultCircuitExtension.DefaultCircuit defaultCircuit)
    {
        InfoMessageManager.defaultCircuit = defaultCircuit;
        infoText.text = defaultCircuit.getDescription();
    }

    public DefaultCircuitExtension.DefaultCircuit? getDefaultCircuit()
    {
        return defaultCircuit;
    }
}
