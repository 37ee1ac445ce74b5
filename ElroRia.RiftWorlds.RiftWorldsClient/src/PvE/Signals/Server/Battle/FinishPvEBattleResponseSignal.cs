/*
 * Internal signal delivering the RewardVO returned for a finished PvE battle.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server.Battle
{
    internal class FinishPvEBattleResponseSignal : Signal<RewardVO>
    {
    }
}
