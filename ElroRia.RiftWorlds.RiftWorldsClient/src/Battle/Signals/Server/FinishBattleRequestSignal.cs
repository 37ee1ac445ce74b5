/*
 * Signal carrying a long and an int to its listeners, in that order.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.Server
{
    public class FinishBattleRequestSignal : Signal<long, int>
    {
    }
}
