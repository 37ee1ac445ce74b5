using UnityEngine;

namespace ElroRia.RiftWorlds.UI
{
    /// <summary>
    /// Base of the UI scripts: finds the parts of its screen by their path below its own object. A
    /// part the object doesn't hold (on the engine stand-in no prefab is there) is made blank, with
    /// the asked component (see BlankPrefab).
    /// </summary>
    public class BaseUI : MonoBehaviour
    {
        protected virtual void Awake()
        {
        }

        /// <summary>
        /// The T component of the child at childPath (names separated by '/').
        /// </summary>
        public T GetUIComponent<T>(string childPath)
        {
            GameObject child = GetGameObject(childPath);
            T component = child.GetComponent<T>();
            if (component == null && typeof(Component).IsAssignableFrom(typeof(T)))
            {
                component = (T)(object)BlankPrefab.Add(child, typeof(T));
            }
            return component;
        }

        public GameObject GetGameObject(string childPath)
        {
            Transform child = transform;
            foreach (string name in childPath.Split('/'))
            {
                child = child.Find(name) ?? BlankPrefab.Create(name, typeof(Transform), child).transform;
            }
            return child.gameObject;
        }
    }
}
