/*
 * Parameterless signal type for a failed PvE battle start; it adds no members.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server.ErrorHandling
{
    internal class StartPvEBattleErrorSignal : Signal
    {
    }
}
