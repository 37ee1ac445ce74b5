/*
 * Fails its child if it runs for longer than T seconds after the node started.
 */
using UnityEngine;

namespace React
{
    [System.Serializable]
    [ReactNode]
    public class TimeLimit : DecoratorNode
    {
        [ReactVar] public float T;

        float start;

        protected override NodeResult ExecuteStarting()
        {
            start = Time.time;
            return base.ExecuteStarting();
        }

        protected override NodeResult ExecuteRunning()
        {
            // The test is strictly greater, so with T = 5 the child still runs at exactly 5
            // seconds and is aborted once the elapsed time passes 5.
            if (Time.time - start > T)
            {
                Child.Abort();
                return NodeResult.Failure;
            }
            return GetResultFromChild(Child);
        }
    }
}
