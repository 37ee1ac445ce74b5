/*
 * Keeps two lists of timed actions. Game-time actions are advanced by frame deltas through Update,
 * and system-time actions by the UTC wall clock through UpdateSystemActions. Both loops walk their
 * list under that list's lock, tick each action, and pass it to CheckState. CheckState executes a
 * ready action, then resets it if recurrent or removes it otherwise. Update also accumulates the
 * Time and UnscaledTime totals.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Time.Services
{
    /// <summary>
    ///     Central class for all time related things: Timers and time
    /// </summary>
    public class TimedActionService : BaseService
    {
        private LinkedList<SystemTimedAction> systemTimeActions;
        private LinkedList<GameTimedAction> gameTimeActions;

        /// <summary>
        /// Running sum of every deltaTime passed to Update; UnscaledTime sums the unscaled deltas
        /// the same way.
        /// </summary>
        public float Time { get; private set; }
        public float UnscaledTime { get; private set; }

        #region Public

        public TimedActionService()
        {
            Time = 0;
            UnscaledTime = 0;

            systemTimeActions = new LinkedList<SystemTimedAction>();
            gameTimeActions = new LinkedList<GameTimedAction>();
        }

        public void Add(SystemTimedAction timedAction)
        {
            lock (systemTimeActions)
            {
                systemTimeActions.AddLast(timedAction);
            }
        }

        public void Add(GameTimedAction timedAction)
        {
            lock (gameTimeActions)
            {
                gameTimeActions.AddLast(timedAction);
            }
        }

        public void Remove(SystemTimedAction timeGenericAction)
        {
            lock (systemTimeActions)
            {
                // Removing an action that is not in the list does nothing.
                if (systemTimeActions.Contains(timeGenericAction))
                {
                    systemTimeActions.Remove(timeGenericAction);
                }
            }
        }

        public void Remove(GameTimedAction timeGenericAction)
        {
            lock (gameTimeActions)
            {
                if (gameTimeActions.Contains(timeGenericAction))
                {
                    gameTimeActions.Remove(timeGenericAction);
                }
            }
        }

        /// <summary>
        /// Routes by Type: GameTime and UnscaledGameTime go to the game list, SystemTime to the
        /// system list, and any other type is ignored. The cast relies on Type matching the
        /// action's actual class.
        /// </summary>
        public void Remove(BaseTimedAction action)
        {
            if (action.Type == UpdateType.GameTime || action.Type == UpdateType.UnscaledGameTime)
            {
                Remove((GameTimedAction)action);
            }
            else if (action.Type == UpdateType.SystemTime)
            {
                Remove((SystemTimedAction)action);
            }
        }

        public void Update(float deltaTime, float unscaledDeltaTime)
        {
            Time += deltaTime;
            UnscaledTime += unscaledDeltaTime;
            UpdateGameActions(deltaTime, unscaledDeltaTime);
        }

        public void UpdateSystemActions()
        {
            // The count is read before locking, as an early exit when nothing is queued.
            if (systemTimeActions.Count <= 0)
            {
                return;
            }
            lock (systemTimeActions)
            {
                // One timestamp is taken for the whole pass, so every system action in it sees the
                // same time.
                DateTime time = DateTime.UtcNow;

                var node = systemTimeActions.First;

                while (node != null)
                {
                    SystemTimedAction currentAction = node.Value;
                    // The next node is taken before the action runs because CheckState may remove
                    // the current node, and a removed LinkedList node no longer links to its
                    // successor.
                    node = node.Next;

                    currentAction.Update(time);
                    // CheckState can call Remove, which locks the same list again; C# lock is
                    // reentrant on the same thread, so this does not deadlock.
                    CheckState(currentAction);
                }
            }
        }

        #endregion

        #region Private

        private void UpdateGameActions(float deltaTime, float unscaledDeltaTime)
        {
            if (gameTimeActions.Count <= 0)
            {
                return;
            }
            lock (gameTimeActions)
            {
                var node = gameTimeActions.First;

                while (node != null)
                {
                    GameTimedAction currentAction = node.Value;
                    node = node.Next;

                    // Example: with deltaTime 0 and unscaledDeltaTime 0.016, only UnscaledGameTime
                    // actions advance; GameTime actions receive 0.
                    currentAction.Update(currentAction.Type == UpdateType.UnscaledGameTime ? unscaledDeltaTime : deltaTime);
                    CheckState(currentAction);
                }
            }
        }

        private void CheckState(BaseTimedAction currentAction)
        {
            if (!currentAction.IsReady)
            {
                return;
            }

            // Execute runs while the caller's list lock is held.
            currentAction.Execute();

            // A recurrent action stays in its list after Reset and fires again once ready; a
            // one-shot action is removed after its single execution.
            if (currentAction.Recurrent)
            {
                currentAction.Reset();
            }
            else
            {
                Remove(currentAction);
            }
        }

        #endregion
    }
}
