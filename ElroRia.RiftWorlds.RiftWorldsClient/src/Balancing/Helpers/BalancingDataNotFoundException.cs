/*
 * Exception type for balancing lookups whose data is absent; it declares only a message
 * constructor, so no inner exception can be attached through it.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers
{
    public class BalancingDataNotFoundException : Exception
    {
        //----------------------------------------------------------------------
        public BalancingDataNotFoundException(string message)
            : base(message)
        {
        }
        //----------------------------------------------------------------------
    }
}
