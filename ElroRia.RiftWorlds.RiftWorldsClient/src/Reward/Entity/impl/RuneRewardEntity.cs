/*
 * Reward entity that wraps a rune value object and copies its amount from the rune.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.impl
{
    public class RuneRewardEntity : RewardEntity<RuneVO>
    {
        public RuneRewardEntity(RuneVO rune) : base(rune)
        {
        }
    }
}
