/*
 * React branch node that, for Balancing.Duration seconds, runs its children in sequence once per
 * Balancing.Interval. It alternates between two phases. While waiting, the Time.time elapsed since
 * the last call is subtracted from the remaining duration and pause. While executing, children run
 * one after another until all succeed and are then reset. A failing child fails the whole node,
 * and the node succeeds once the duration is used up while it is waiting.
 */
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.Balancing;
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.Interfaces;
using React;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.React.BranchNodes
{
    [ReactNode]
    public class EffectOverTime : BranchNode, IBalancingUser<EffectOverTimeBalancing>
    {
        //----------------------------------------------------------------------------------------------
        //  IBalancingUser Implementation
        //----------------------------------------------------------------------------------------------

        public EffectOverTimeBalancing Balancing { get; set; }

        //----------------------------------------------------------------------------------------------
        // Member
        //----------------------------------------------------------------------------------------------

        private float remainingPause;
        private float remainingDuration;
        private float lastUpdate;
        private bool isExecutingChildren;

        //----------------------------------------------------------------------------------------------
        // Execution Methods
        //----------------------------------------------------------------------------------------------

        protected override NodeResult ExecuteStarting()
        {
            lastUpdate = Time.time;
            // A zero pause starts the first run as soon as any time has passed, because the check
            // below needs the pause to fall strictly below zero.
            remainingPause = 0;
            remainingDuration = Balancing.Duration;
            isExecutingChildren = false;
            return base.ExecuteStarting();
        }

        protected override NodeResult ExecuteRunning()
        {
            // Time is not counted while children run, and lastUpdate stays where it was. So the
            // time they take is subtracted on the next waiting call from both the duration and the
            // pause reset below. Example: with an Interval of 1 and children taking 0.4 seconds,
            // the next run starts about 0.6 seconds after they finish.
            if (isExecutingChildren)
            {
                NodeResult result = GetResultFromChild(ActiveChild);

                switch (result)
                {
                    case NodeResult.Failure:
                        return NodeResult.Failure;
                    case NodeResult.Success:
                        if (NextChild())
                        {
                            // Continue with next child.
                            return NodeResult.Continue;
                        }
                        else
                        {
                            // Set all children back to stageless for next Effect.
                            isExecutingChildren = false;
                            // The duration is only checked while waiting, so a run that begins
                            // just before the duration ends still completes.
                            remainingPause = Balancing.Interval;
                            ResetChildren();
                            return NodeResult.Continue;
                        }
                    default:
                        return NodeResult.Continue;
                }
            }
            else if (remainingDuration > 0)
            {
                float deltaTime = Time.time - lastUpdate;
                lastUpdate = Time.time;

                remainingDuration -= deltaTime;
                remainingPause -= deltaTime;

                if (remainingPause < 0)
                {
                    // Pause is over. Start executing children.
                    isExecutingChildren = true;
                    remainingPause = Balancing.Interval;
                    return NodeResult.CallAgainThisFrame; // Immediately start executing children without waiting for another frame.
                }
                else
                {
                    // Pause not over, continue waiting.
                    return NodeResult.Continue;
                }
            }
            else
            {
                // Effect over.
                return NodeResult.Success;
            }
        }
    }
}
