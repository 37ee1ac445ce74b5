/*
 * Signal type whose payload is a single float, the updated battle time.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class BattleTimeUpdatedSignal : Signal<float>
    {
    }
}
