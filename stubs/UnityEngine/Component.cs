// Stand-in for the Unity engine (not Unity's code): Component, MonoBehaviour, Transform, Renderer,
// Material and SerializeField.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// A copy with every field value, for Instantiate.
        /// </summary>
        internal virtual Component copyTo(GameObject owner)
        {
            // MemberwiseClone copies every field, private and non-serialized ones included, and
            // references into the original's hierarchy still point at the original. Unity's
            // Instantiate copies only serialized fields and redirects references inside the cloned
            // hierarchy to the clone.
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal override Component copyTo(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.copyTo(owner);
            copy.started = false;
            return copy;
        }
    }

    /// <summary>
    /// Position only follows the parent's position; rotation and scale are the object's own.
    /// </summary>
    public class Transform : Component
    {
        private Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Transform parent => parentTransform;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 worldPosition = position;
            parentTransform?.children.Remove(this);
            parentTransform = parent;
            parent?.children.Add(this);
            if (worldPositionStays)
            {
                position = worldPosition;
            }
        }
    }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;

        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
        }
    }

    /// <summary>
    /// Each renderer has its own material, as Renderer.material gives in the engine.
    /// </summary>
    public class Renderer : Component
    {
        public Material material { get; set; } = new Material();

        internal override Component copyTo(GameObject owner)
        {
            Renderer copy = (Renderer)base.copyTo(owner);
            copy.material = material == null ? null : new Material(material);
            return copy;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
