using ElroRia.RiftWorlds.Helpers.Pooling;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.Helpers
{
    /// <summary>
    /// Sits on a hero model: its animator, its size, its shadow ("Shadow" child).
    /// </summary>
    public class CharacterConfigurator : MonoBehaviour
    {
        public Vector3 BoundsSize = Vector3.one;
        public Vector3 BoundsOffset = Vector3.zero;

        private AnimatorStateController animatorStateController;

        public Animator Animator
        {
            get { return GetComponentInChildren<Animator>(); }
        }

        public AnimatorStateController AnimatorStateController
        {
            get { return animatorStateController ?? (animatorStateController = new AnimatorStateController(Animator)); }
        }

        public void SetShadowVisibility(bool visible)
        {
            Transform shadow = transform.Find("Shadow");
            if (shadow != null)
            {
                shadow.gameObject.SetActive(visible);
            }
        }

        /// <summary>
        /// Gives the model back to the pool.
        /// </summary>
        public void Recycle()
        {
            gameObject.Recycle();
        }
    }
}
