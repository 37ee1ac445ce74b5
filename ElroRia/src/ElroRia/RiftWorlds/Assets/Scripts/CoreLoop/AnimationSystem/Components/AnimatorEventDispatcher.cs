/*
 * Keeps animation state listeners on a Unity component, so that each hero animation state maps to
 * a single AnimationStateListener created on its first request.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.Helpers;
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.Components
{
    /// <summary>
    /// Hands out one listener per animator state, for the events of that state.
    /// </summary>
    public class AnimatorEventDispatcher : MonoBehaviour
    {
        private readonly Dictionary<HeroAnimationStates, AnimationStateListener> listeners = new Dictionary<HeroAnimationStates, AnimationStateListener>();

        public Animator Animator
        {
            // Looked up with GetComponent on every read; Unity returns null when the GameObject
            // has no Animator.
            get { return GetComponent<Animator>(); }
        }

        public AnimationStateListener GetEventListener(HeroAnimationStates state)
        {
            AnimationStateListener listener;
            // Repeated requests for the same state return the same instance, so everything
            // subscribed through it shares one listener.
            if (!listeners.TryGetValue(state, out listener))
            {
                listener = new AnimationStateListener(state);
                listeners[state] = listener;
            }
            return listener;
        }
    }
}
