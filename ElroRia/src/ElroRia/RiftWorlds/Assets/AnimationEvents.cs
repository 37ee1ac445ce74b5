/*
 * Offers two public hooks: destroy this object's parent GameObject, or dispatch the
 * scene-activation signal through the signal registry.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets {
    public class AnimationEvents : MonoBehaviour {
        public AnimationEvents() {
        }

        void Awake() {
        }

        void Start() {
        }

        public void Destroy() {
            // With no parent transform this throws before anything is destroyed.
            GameObject.Destroy(this.transform.parent.gameObject);
        }

        public void LoadNextScene() {
            SignalRegistry.Get<SceneActivateSignal>().Dispatch();
        }
    }
}
