/*
 * Signal carrying one int, the team id for the PvE battle.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals
{
    public class SetPvEBattleTeamIdSignal : Signal<int>
    {
    }
}
