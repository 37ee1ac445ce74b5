/*
 * Gathers the events of one or more StateEventDispatcher objects for a single HeroAnimationStates
 * value and raises them again as its own four events. RegisterState subscribes this listener's
 * handler methods to a dispatcher's animation start, animation finish, state enter and state leave
 * events. It also keeps the dispatcher in a list, so that UnregisterStates can later detach every
 * handler and empty that list. Each handler forwards to its matching public event only when that
 * event has subscribers.
 */
using UnityEngine;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.Helpers;
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.StateMachineBehaviours;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.VOs
{
  public class AnimationStateListener
  {
    public readonly HeroAnimationStates State;

    private List<StateEventDispatcher> states;

    public AnimationStateListener(HeroAnimationStates state)
    {
      State = state;
      states = new List<StateEventDispatcher>();
    }

    /// <summary>
    /// Registering the same dispatcher twice adds it to the list twice and subscribes twice, so
    /// each of its events is forwarded twice until UnregisterStates detaches both.
    /// </summary>
    public void RegisterState(StateEventDispatcher state)
    {
      states.Add(state);
      state.OnAnimationStarted += OnAnimationStartedListener;
      state.OnAnimationFinished += OnAnimationFinishedListener;
      state.OnStateEntered += OnStateEnteredListener;
      state.OnStateLeft += OnStateLeftListener;
    }

    public void UnregisterStates()
    {
      for (int i = 0; i < states.Count; i++)
      {
        StateEventDispatcher state = states[i];
        state.OnAnimationStarted -= OnAnimationStartedListener;
        state.OnAnimationFinished -= OnAnimationFinishedListener;
        state.OnStateEntered -= OnStateEnteredListener;
        state.OnStateLeft -= OnStateLeftListener;
      }
      states.Clear();
    }

    public event AnimationEventCallback OnAnimationFinished;
    public event AnimationEventCallback OnAnimationStarted;
    public event AnimationEventCallback OnStateEntered;
    public event AnimationEventCallback OnStateLeft;

    public void OnAnimationFinishedListener()
    {
      if (OnAnimationFinished != null)
        OnAnimationFinished();
    }

    public void OnAnimationStartedListener()
    {
      if (OnAnimationStarted != null)
        OnAnimationStarted();
    }
    public void OnStateEnteredListener()
    {
      if (OnStateEntered != null)
        OnStateEntered();
    }

    public void OnStateLeftListener()
    {
      if (OnStateLeft != null)
        OnStateLeft();
    }
  }
}
