/*
 * Walks one hero model along a bezier path, stops it for a timed presentation, and reports both
 * the end of the presentation and the end of the walk through its two events. StartHeroPathWalk
 * picks a hero from the current player's collection by position, spawns its model under the bezier
 * mover and starts it running. PresentHeroInTheCenter pauses the mover, and a coroutine resumes it
 * after the same delay. Stop halts movement, returns the model and cancels that coroutine.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.Helpers;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Helpers.Pooling;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using SWS;
using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.HomeScreen
{
    [RequireComponent(typeof(bezierMove))]
    public class PathWalkController : MonoBehaviour
    {
        public GenericAction EventPresentInCenter;
        public GenericAction EventFinishedWalk;

        public bezierMove BezierMove;
        private Animator animator;
        private CharacterConfigurator currentHeroConfigurator;
        private Coroutine continueHeroToDisappearCoroutine;

        public void StartHeroPathWalk(int heroIndex)
        {
            RecycleCurrentWalker();

            int heroId = -1;

            IEnumerable<HeroVO> playerCollection = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHeroCollection();
            using (IEnumerator<HeroVO> enumerator = playerCollection.GetEnumerator())
            {
                // Advances the enumerator heroIndex + 1 times, so Current ends on the element at
                // that zero-based position. For heroIndex 2, MoveNext runs three times and Current
                // is the third hero. The loop stops early if the collection runs out.
                for (int searchedIdx = heroIndex; searchedIdx >= 0 && enumerator.MoveNext(); searchedIdx--) {}

                HeroVO heroVO = enumerator.Current;
                if (heroVO != null && heroVO.ConfigId != 0)
                    heroId = heroVO.ConfigId;
            }

            // No model is spawned when the chosen entry is null or has ConfigId 0.
            if (heroId == -1)
                return;

            currentHeroConfigurator = HeroGameObjectFactory.Create(heroId, false);
            // Parented with worldPositionStays false, so the model takes its local transform
            // relative to the mover and follows the path.
            currentHeroConfigurator.transform.SetParent(BezierMove.transform, false);
            Animator anim = currentHeroConfigurator.GetComponent<CharacterConfigurator>().Animator;
            SetAnimator(anim);
            // The hero is reset to idle before the moving flag is set, so each new walk starts
            // from the same animator state.
            SetHeroToInitialAnimationState();

            SetHeroRunning(true);
            BezierMove.StartMove();
        }

        public void PresentHeroInTheCenter(float delay)
        {
            SetHeroRunning(false);
            // Pause and the coroutine use the same delay, so EventPresentInCenter fires and
            // running resumes together after that delay.
            BezierMove.Pause(delay);
            continueHeroToDisappearCoroutine = StartCoroutine(ContinueHeroToDisappear(delay));
        }

        public void FinishedWalk()
        {
            GenericEventHandlerHelper.Fire(EventFinishedWalk);
        }

        public void Stop()
        {
            if (BezierMove != null)
            {
                BezierMove.Stop();
            }
            RecycleCurrentWalker();
            // Stopping the pending coroutine keeps it from firing EventPresentInCenter or touching
            // the animator after the walker has been recycled.
            if (continueHeroToDisappearCoroutine != null)
            {
                StopCoroutine(continueHeroToDisappearCoroutine);
            }
        }

        private void RecycleCurrentWalker()
        {
            if (currentHeroConfigurator != null)
            {
                currentHeroConfigurator.Recycle();
                currentHeroConfigurator = null;
            }
        }

        private System.Collections.IEnumerator ContinueHeroToDisappear(float delay)
        {
            yield return new WaitForSeconds(delay);
            GenericEventHandlerHelper.Fire(EventPresentInCenter);
            SetHeroRunning(true);
            continueHeroToDisappearCoroutine = null;
        }

        #region unity events
        private void Awake()
        {
            BezierMove = GetComponent<bezierMove>();
        }

        #endregion

        #region animator
        private void SetAnimator(Animator anim)
        {
            animator = anim;
        }

        /// <summary>
        /// Needs the animator set by StartHeroPathWalk; before the first walk the field is null.
        /// </summary>
        private void SetHeroRunning(bool isRunning)
        {
            animator.SetBool(HeroAnimatorParameters.MovingBool, isRunning);
        }

        private void SetHeroToInitialAnimationState()
        {
            animator.SetTrigger(HeroAnimatorParameters.IdleTrigger);
        }
        #endregion
    }
}
