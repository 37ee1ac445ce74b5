/*
 * Argument-less signal used to request restarting the current PvE battle.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Flow
{
    public class RestartPvEBattleSignal : Signal { }
}
