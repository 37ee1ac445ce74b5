/*
 * Internal parameterless signal raised when a PvE battle start request succeeds.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server.Battle
{
    internal class StartPvEBattleRequestSucceededSignal : Signal {}
}
