using System;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.StateMachineBehaviours
{
    /// <summary>
    /// Reports what happens to one animator state: entered, its animation started and finished,
    /// left.
    /// </summary>
    public class StateEventDispatcher
    {
        public event Action OnAnimationStarted;
        public event Action OnAnimationFinished;
        public event Action OnStateEntered;
        public event Action OnStateLeft;
    }
}
