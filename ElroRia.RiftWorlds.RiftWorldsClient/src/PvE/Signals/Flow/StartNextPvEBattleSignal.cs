/*
 * Argument-less signal used to request starting the next PvE battle.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Flow
{
    public class StartNextPvEBattleSignal : Signal { }
}
