/*
 * Signal carrying two int values to request the start of a PvE battle.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server.Battle
{
    public class StartPvEBattleRequestSignal : Signal<int, int>
    {
    }
}
