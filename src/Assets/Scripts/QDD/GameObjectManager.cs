using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.QDD
{
    /// <summary>
    /// Keeps track of every object it creates so a view can be torn down as a whole.
    /// </summary>
    class GameObjectManager : MonoBehaviour
    {
        private List<GameObject> allObjects;

        private void Awake()
        {
            allObjects = new List<GameObject>();
        }

        /// <summary>
        /// Disabling the component removes every tracked object.
        /// </summary>
        private void OnDisable()
        {
            destroyAll();
        }

        /// <summary>
        /// The list is cleared afterwards, so later calls do not destroy the same objects again.
        /// The null check covers a call before Awake.
        /// </summary>
        public void destroyAll()
        {
            if (allObjects == null)
            {
                return;
            }
            foreach (GameObject g in allObjects)
            {
                Destroy(g);
            }
            allObjects.Clear();
        }

        public void add(GameObject gameObject) 
        {
            allObjects.Add(gameObject);
        }

        public GameObject InstantiateQDD(GameObject original, Vector3 position, Quaternion quaternion)
        {
            GameObject result = Instantiate(original, position, quaternion);
            allObjects.Add(result);
            return result;
        }
    }
}
