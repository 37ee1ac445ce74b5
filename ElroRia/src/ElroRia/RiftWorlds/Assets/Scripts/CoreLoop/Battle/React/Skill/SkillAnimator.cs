/*
 * Starts and stops a skill's looped attack on the first Animator found on this object or its
 * children, looked up again on every call: starting clears Moving and fires Attack, stopping fires
 * Idle.
 */
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.Helpers;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.React.Skill
{
    /// <summary>
    /// Plays a skill's looped attack on the hero's animator.
    /// </summary>
    public class SkillAnimator : MonoBehaviour
    {
        public void PlayLoopedAttackAnimation(bool withoutTransition)
        {
            Animator animator = GetComponentInChildren<Animator>();
            animator.SetBool(HeroAnimatorParameters.MovingBool, false);
            animator.SetTrigger(HeroAnimatorParameters.AttackTrigger);
        }

        public void StopLoopedSkillAnimation()
        {
            // Fires Idle only and leaves Moving as it is.
            GetComponentInChildren<Animator>().SetTrigger(HeroAnimatorParameters.IdleTrigger);
        }
    }
}
