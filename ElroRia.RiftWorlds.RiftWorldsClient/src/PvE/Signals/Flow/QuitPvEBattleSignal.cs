/*
 * Argument-less signal used to request quitting the current PvE battle.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Flow
{
    public class QuitPvEBattleSignal : Signal { }
}
