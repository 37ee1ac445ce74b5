/*
 * Drives a projectile whose movement and arrival are tied to animator events. Start looks up an
 * AnimatorEventDispatcher in the children and wires two handlers: leaving the Birth state calls
 * Fire, and the end of the PostAttack animation calls the base class's OnTargetReached. In
 * between, DeltaUpdate lets the base update run only while isMoving is set. The overridden
 * OnTargetReached only fires the attack trigger, so the base arrival handling waits until the
 * PostAttack animation has finished.
 */
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.Components;
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.Helpers;
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.StateMachineBehaviours;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.Components
{
	/**Component which moves the GameObject towards the Target with the help Animations.
	 * The Movement of the Component will happen only after the first Animation is finished.
   */
    public class GhostProjectileComponent : ProjectileComponent
    {

        //----------------------------------------------------------------------------------------------
        //  Member
        //----------------------------------------------------------------------------------------------

        private AnimatorEventDispatcher animatorEventDispatcher;

        //----------------------------------------------------------------------------------------------
        //  Public Methods
        //----------------------------------------------------------------------------------------------
     
        private void Start()
        {
            animatorEventDispatcher = GetComponentInChildren<AnimatorEventDispatcher>();

            if (animatorEventDispatcher != null)
            {
                animatorEventDispatcher.GetEventListener(HeroAnimationStates.Birth).OnStateLeft += Fire;
                animatorEventDispatcher.GetEventListener(HeroAnimationStates.PostAttack).OnAnimationFinished += base.OnTargetReached;
            }
            else
            {
                // Without a dispatcher neither handler is attached, so the GameObject is
                // deactivated.
                Log.Warning((LogCategory)LogCategory.HitLog, LogPrio.Info, "[GhostProjectileComponent] No animatorEventDispatcher found!");
                gameObject.SetActive(false);
            }    
        }

        protected override void DeltaUpdate(float deltaTime)
        {
            if (isMoving)
            {
                base.DeltaUpdate(deltaTime);
            }
        }

        /// <summary>
        /// Replaces the base arrival handling with setting AttackTrigger; the base version runs
        /// later through the PostAttack subscription made in Start. It relies on Start having found
        /// a dispatcher.
        /// </summary>
        protected override void OnTargetReached()
        {     
            animatorEventDispatcher.Animator.SetTrigger(HeroAnimatorParameters.AttackTrigger);
        }

        protected override Vector3 GetProjectileOffset()
        {
            return Vector3.zero;
        }
    }
}
