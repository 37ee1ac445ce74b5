/*
 * Signal type with a single int payload for its listeners.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class SetFakedSagamapProgressSignal : Signal<int>
    {
    }
}
