/*
 * Records the state last asked of a hero's animator and fires the animator trigger named after it,
 * e.g. Stun fires "Stun"; State shows what was asked, not what the animator plays.
 */
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.Helpers
{
    /// <summary>
    /// Puts a hero's animator into a state.
    /// </summary>
    public class AnimatorStateController
    {
        private readonly Animator animator;

        public HeroAnimationStates State { get; private set; }

        public AnimatorStateController(Animator animator)
        {
            this.animator = animator;
        }

        public void PlayState(HeroAnimationStates state)
        {
            State = state;
            animator.SetTrigger(state.ToString());
        }
    }
}
