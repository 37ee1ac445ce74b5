using UnityEngine;

namespace ElroRia.RiftWorlds.UI
{
    /// <summary>
    /// Base of the UI scripts: finds the parts of its screen by their path below its own object.
    /// </summary>
    public class BaseUI : MonoBehaviour
    {
        protected virtual void Awake()
        {
        }

        /// <summary>
        /// The T component of the child at childPath (names separated by '/'), or null.
        /// </summary>
        public T GetUIComponent<T>(string childPath)
        {
            GameObject child = GetGameObject(childPath);
            return child != null ? child.GetComponent<T>() : default(T);
        }

        public GameObject GetGameObject(string childPath)
        {
            Transform child = transform.Find(childPath);
            return child != null ? child.gameObject : null;
        }
    }
}
