// Stand-in for the Unity engine (not Unity's code): GameObject with its components, active state and
// the messages the engine sends (Awake on add or instantiate, OnEnable then and on activate, OnDisable
// on deactivate or destroy).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityHost;

namespace UnityEngine
{
    public class GameObject : Object
    {
        private List<Component> components = new List<Component>();
        private bool active = true;
        internal bool isAsset;

        public Transform transform { get; }

        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool isAsset)
        {
            this.name = name;
            this.isAsset = isAsset;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            if (!isAsset)
            {
                Host.live.Add(this);
            }
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (value == active)
            {
                return;
            }
            bool wasActive = activeInHierarchy;
            if (!value && wasActive)
            {
                broadcast("OnDisable");
            }
            active = value;
            if (value && !wasActive && activeInHierarchy)
            {
                broadcast("OnEnable");
            }
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        internal IEnumerable<Component> getComponents()
        {
            return components;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (!isAsset)
            {
                send(component, "Awake");
                enable(component);
            }
            return component;
        }

        internal GameObject instantiate(Transform parent)
        {
            GameObject clone = copy(parent);
            clone.name = name + "(Clone)";
            clone.wake();
            return clone;
        }

        private GameObject copy(Transform parent)
        {
            GameObject clone = new GameObject(name, false);
            clone.active = active;
            clone.transform.SetParent(parent, false);
            clone.transform.localPosition = transform.localPosition;
            clone.transform.rotation = transform.rotation;
            clone.transform.localScale = transform.localScale;
            foreach (Component component in components.Where(c => c != transform))
            {
                clone.components.Add(component.copyTo(clone));
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.copy(clone.transform);
            }
            return clone;
        }

        private void wake()
        {
            // Awake reaches every component whether or not the object is active in the hierarchy,
            // and a later SetActive(true) sends only OnEnable. Unity holds Awake back until the
            // object is first active in the hierarchy.
            foreach (Component component in components.ToList())
            {
                send(component, "Awake");
                enable(component);
            }
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.wake();
            }
        }

        private void enable(Component component)
        {
            if (activeInHierarchy)
            {
                send(component, "OnEnable");
            }
        }

        /// <summary>
        /// Destruction happens during the call: the object leaves its parent, compares equal to
        /// null and leaves the live list at once, and no OnDestroy is sent. Unity's Destroy waits
        /// until after the current Update loop and calls OnDestroy.
        /// </summary>
        internal void destroy()
        {
            if (destroyed)
            {
                return;
            }
            if (activeInHierarchy)
            {
                broadcast("OnDisable");
            }
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.destroy();
            }
            transform.SetParent(null, true);
            destroyed = true;
            components.ForEach(c => c.destroyed = true);
            Host.live.Remove(this);
        }

        /// <summary>
        /// Sends a message to this object and its active children.
        /// </summary>
        private void broadcast(string message)
        {
            foreach (Component component in components.ToList())
            {
                send(component, message);
            }
            foreach (Transform child in transform.children.ToList())
            {
                if (child.gameObject.active)
                {
                    child.gameObject.broadcast(message);
                }
            }
        }

        internal static void send(Component component, string message)
        {
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                method?.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
