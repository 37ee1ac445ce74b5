/*
 * Removes its whole GameObject five seconds after the component's Start runs, using Unity's
 * delayed Destroy.
 */
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets {
    public class AutoDestroy : MonoBehaviour {
        public AutoDestroy() {
        }

        void Awake() {
        }

        void Start() {
            Destroy(gameObject, 5);
        }
    }
}
