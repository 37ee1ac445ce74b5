/*
 * Signal carrying one bool flag to its listeners when dispatched.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class SetInfiniteManaSignal : Signal <bool>
    {
        
    }
}
