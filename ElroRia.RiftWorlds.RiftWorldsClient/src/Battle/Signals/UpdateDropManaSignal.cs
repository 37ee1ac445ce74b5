/*
 * Parameterless signal type; listeners receive no arguments on dispatch.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class UpdateDropManaSignal : Signal
    {
        
    }
}
