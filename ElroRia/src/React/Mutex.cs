/*
 * Lets only one Mutex node per ReactAsset run its child at a time. The lock is taken when a node
 * starts and freed when the child finishes or the node is aborted.
 */
using System.Collections.Generic;

namespace React
{
    [System.Serializable]
    [ReactNode]
    public class Mutex : DecoratorNode
    {
        
        /// <summary>
        /// Static, so the lock set is shared by every Mutex node. Nodes of reactors that share one
        /// asset exclude each other.
        /// </summary>
        static HashSet<ReactAsset> mutii = new HashSet<ReactAsset>();

        [System.NonSerialized]
        bool holdsLock;
        
        protected override NodeResult ExecuteStarting()
        {
            
            // The loop returns on its first pass, so it works as a check: while the asset is held,
            // the node keeps reporting Continue and retries on a later tick.
            while (mutii.Contains(Reactor.ReactAsset))
            {
                   return NodeResult.Continue;
            }

            mutii.Add(Reactor.ReactAsset);
            holdsLock = true;
            return base.ExecuteStarting();
        }

        protected override NodeResult ExecuteRunning()
        {
            NodeResult result = GetResultFromChild(Child);
            if(result != NodeResult.Continue)
                {
                    // Any result other than Continue ends the child, so the lock is freed for the
                    // next waiting node.
                    mutii.Remove(Reactor.ReactAsset);
                    holdsLock = false;
                }

            return result;
        }

        public override void Abort()
        {
           
            // On abort the lock is freed as well if this node holds it, so waiting nodes can go ahead.
            if (holdsLock)
            {
                mutii.Remove(Reactor.ReactAsset);
                holdsLock = false;
            }
            base.Abort();
        }
    }
}
