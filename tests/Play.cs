using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;

// The scenes share the engine's static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's scenes with the commands a user types.
/// </summary>
static class Play
{
    public static string run(params string[] lines)
    {
        return string.Concat(lines.Select(Scenes.run));
    }

    public static GameObject find(string name)
    {
        return Host.find(name);
    }

    public static Color color(string name)
    {
        return find(name).GetComponent<Image>().color;
    }

    public static string label(string name)
    {
        return find(name).transform.GetChild(0).GetComponent<TMPro.TMP_Text>().text;
    }
}
