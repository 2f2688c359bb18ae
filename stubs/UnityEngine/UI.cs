// Stand-in for the Unity engine (not Unity's code): the UI, event system and TextMeshPro members that
// the project calls, and SceneManager, which hands the scene to the host.
using UnityHost;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color { get; set; } = Color.white;
    }

    public class LayoutElement : Component
    {
        public float minHeight { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene is loaded at the start of the next frame, as in the engine.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Host.pendingScene = sceneName;
        }
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Component
    {
        public string text { get; set; } = "";
        public UnityEngine.Color color { get; set; } = UnityEngine.Color.white;
        public float fontSize { get; set; } = 36;
    }
}
