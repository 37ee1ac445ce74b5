/*
 * Signal with one int argument used to request starting a PvE battle.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Flow
{
    public class StartPvEBattleSignal : Signal<int> { }
}
