/*
 * Signal with one int payload, handed to each listener on dispatch.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class SetPvEBattleTeamIdSignal : Signal<int>
    {
    }
}
