using System;
using TMPro;
using UnityEngine;

/// <summary>
/// The preset buttons: the top row holds every preset that is not a variation, the variation row
/// the variations of the family last opened. Singleton set in Awake.
/// </summary>
public class HeaderController : MonoBehaviour
{
    [SerializeField]
    private GameObject buttonPrefab;
    [SerializeField]
    private Transform subHeader;

    private static HeaderController instance;

    public static HeaderController getInstance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        foreach (DefaultCircuitExtension.DefaultCircuit defaultCircuit in Enum.GetValues(typeof(DefaultCircuitExtension.DefaultCircuit)))
        {
            if (!defaultCircuit.isVariation())
            {
                addButton(defaultCircuit, transform);
            }
        }
    }

    public void addSubButton(DefaultCircuitExtension.DefaultCircuit defaultCircuit)
    {
        addButton(defaultCircuit, subHeader);
    }

    public void clearSubButtons()
    {
        for (int i = subHeader.childCount - 1; i >= 0; i--)
        {
            Destroy(subHeader.GetChild(i).gameObject);
        }
    }

    private void addButton(DefaultCircuitExtension.DefaultCircuit defaultCircuit, Transform parent)
    {
        GameObject button = Instantiate(buttonPrefab, parent);
        button.name = "Preset_" + defaultCircuit;
        button.GetComponent<BuildDefaultCircuitHandler>().setDefaultCircuit(defaultCircuit);
        button.transform.GetChild(0).GetComponent<TMP_Text>().text = defaultCircuit.getName();
    }
}
