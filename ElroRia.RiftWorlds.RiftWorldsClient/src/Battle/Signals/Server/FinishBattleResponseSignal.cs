/*
 * Signal that delivers one RewardVO to its listeners when dispatched.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.Server
{
    public class FinishBattleResponseSignal : Signal<RewardVO>
    {
    }
}
