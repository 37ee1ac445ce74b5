/*
 * Declares an empty signal type with no payload, so dispatching it passes no arguments.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Signals
{
    internal class ShowPvPResultScreenSignal : Signal
    {
    }
}
