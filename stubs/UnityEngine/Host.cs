// Host side of the Unity stand-in, not Unity's API: it does the engine's part for the example and the
// tests. It runs frames (Start once, then Update), loads scenes through builders registered by name,
// delivers pointer events and keys to live objects, sets [SerializeField] fields as the editor would and
// prints the live, active objects in place of the renderer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityHost
{
    public static class Host
    {
        internal static List<GameObject> live = new List<GameObject>();
        internal static string pendingScene;
        private static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        public static void registerScene(string sceneName, Action build)
        {
            scenes[sceneName] = build;
        }

        /// <summary>
        /// An object outside the scene, as a prefab asset is: it does not wake, run or show.
        /// </summary>
        public static GameObject prefab(string name)
        {
            return new GameObject(name, true);
        }

        /// <summary>
        /// Loads a pending scene (the current scene's objects are destroyed first), starts the
        /// components that have not started, then updates them all.
        /// </summary>
        public static void runFrame()
        {
            if (pendingScene != null)
            {
                string sceneName = pendingScene;
                pendingScene = null;
                live.Where(g => g.transform.parent == null).ToList().ForEach(g => g.destroy());
                scenes[sceneName]();
            }
            List<MonoBehaviour> toStart;
            while ((toStart = behaviours().Where(b => !b.started).ToList()).Count > 0)
            {
                foreach (MonoBehaviour behaviour in toStart.Where(b => !b.destroyed && !b.started))
                {
                    behaviour.started = true;
                    GameObject.send(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours().Where(b => !b.destroyed && b.started))
            {
                GameObject.send(behaviour, "Update");
            }
            Input.held.Clear();
        }

        private static List<MonoBehaviour> behaviours()
        {
            return live.Where(g => g.activeInHierarchy).SelectMany(g => g.getComponents().OfType<MonoBehaviour>()).ToList();
        }

        /// <summary>
        /// The first live, active object of that name, or null.
        /// </summary>
        public static GameObject find(string name)
        {
            return findAll(name).FirstOrDefault();
        }

        public static List<GameObject> findAll(string name)
        {
            return live.Where(g => g.name == name && g.activeInHierarchy).ToList();
        }

        public static bool click(string name)
        {
            return send<IPointerClickHandler>(name, h => h.OnPointerClick(new PointerEventData()));
        }

        public static bool enter(string name)
        {
            return send<IPointerEnterHandler>(name, h => h.OnPointerEnter(new PointerEventData()));
        }

        public static bool exit(string name)
        {
            return send<IPointerExitHandler>(name, h => h.OnPointerExit(new PointerEventData()));
        }

        private static bool send<T>(string name, Action<T> action)
        {
            GameObject target = find(name);
            if (target == null)
            {
                return false;
            }
            target.getComponents().OfType<T>().ToList().ForEach(action);
            return true;
        }

        /// <summary>
        /// Holds the key down for the next frame.
        /// </summary>
        public static void press(KeyCode key)
        {
            Input.held.Add(key);
        }

        public static void setField(object target, string field, object value)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (info != null)
                {
                    info.SetValue(target, value);
                    return;
                }
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        /// <summary>
        /// One line per live, active object whose name starts with prefix, followed by its active
        /// children, indented: name, position, scale, colour and text.
        /// </summary>
        public static string show(string prefix)
        {
            StringBuilder text = new StringBuilder();
            foreach (GameObject root in live.Where(g => g.transform.parent == null && g.activeSelf))
            {
                show(text, root, prefix, 0);
            }
            return text.ToString();
        }

        private static void show(StringBuilder text, GameObject gameObject, string prefix, int depth)
        {
            bool match = gameObject.name.StartsWith(prefix);
            if (match)
            {
                TMPro.TMP_Text label = gameObject.GetComponent<TMPro.TMP_Text>();
                Color? color = gameObject.GetComponent<Image>()?.color ?? gameObject.GetComponent<Renderer>()?.material?.color ?? label?.color;
                text.Append(' ', depth * 2).Append(gameObject.name)
                    .Append(" pos=").Append(gameObject.transform.position)
                    .Append(" scale=").Append(gameObject.transform.localScale)
                    .Append(color == null ? "" : " color=" + color)
                    .Append(label == null ? "" : " text=\"" + label.text + "\"")
                    .AppendLine();
            }
            foreach (Transform child in gameObject.transform.children.Where(c => c.gameObject.activeSelf))
            {
                show(text, child.gameObject, match ? "" : prefix, match ? depth + 1 : depth);
            }
        }
    }
}
