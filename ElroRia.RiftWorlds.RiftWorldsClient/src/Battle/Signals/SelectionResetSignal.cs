/*
 * Parameterless signal type; listeners receive no arguments when it is dispatched.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class SelectionResetSignal : Signal
    {
        
    }
}
