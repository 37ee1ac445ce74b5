/*
 * Signal carrying a long and an int to request finishing a PvE battle.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server.Battle
{
    public class FinishPvEBattleRequestSignal : Signal<long, int>
    {
    }
}
