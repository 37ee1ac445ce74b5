using System.Collections.Generic;
using UnityEngine;

namespace ElroRia.RiftWorlds.Helpers.Pooling
{
    /// <summary>
    /// Reuses copies of prefabs: Spawn hands out an inactive copy made earlier from the same prefab,
    /// or a new one; Recycle deactivates a copy and keeps it for the next Spawn.
    /// </summary>
    public static class ObjectPool
    {
        private static readonly Dictionary<GameObject, List<GameObject>> pooled = new Dictionary<GameObject, List<GameObject>>();
        private static readonly Dictionary<GameObject, GameObject> spawned = new Dictionary<GameObject, GameObject>();

        public static GameObject Spawn(this GameObject prefab)
        {
            return Spawn(prefab, null);
        }

        public static GameObject Spawn(this GameObject prefab, Transform parent)
        {
            List<GameObject> free;
            GameObject copy = null;
            if (pooled.TryGetValue(prefab, out free) && free.Count > 0)
            {
                copy = free[free.Count - 1];
                free.RemoveAt(free.Count - 1);
            }
            else
            {
                copy = Object.Instantiate(prefab);
            }
            spawned[copy] = prefab;
            copy.transform.SetParent(parent, false);
            copy.SetActive(true);
            return copy;
        }

        /// <summary>
        /// An object that was not spawned here is destroyed.
        /// </summary>
        public static void Recycle(this GameObject copy)
        {
            GameObject prefab;
            if (!spawned.TryGetValue(copy, out prefab))
            {
                Object.Destroy(copy);
                return;
            }
            spawned.Remove(copy);
            copy.SetActive(false);
            copy.transform.SetParent(null, false);
            if (!pooled.ContainsKey(prefab))
            {
                pooled[prefab] = new List<GameObject>();
            }
            pooled[prefab].Add(copy);
        }

        public static void Recycle(this GameObject copy, float delaySeconds)
        {
            PoolTimer timer = copy.GetComponent<PoolTimer>() ?? copy.AddComponent<PoolTimer>();
            timer.StartCoroutine(RecycleLater(copy, delaySeconds));
        }

        private static IEnumerator<object> RecycleLater(GameObject copy, float delaySeconds)
        {
            yield return new WaitForSeconds(delaySeconds);
            Recycle(copy);
        }

        /// <summary>
        /// Runs the delayed recycles.
        /// </summary>
        private class PoolTimer : MonoBehaviour
        {
        }
    }
}
