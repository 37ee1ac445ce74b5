/*
 * Reward entity that wraps a chest and takes its amount from the chest's Amount at construction.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.impl
{
    public class ChestRewardEntity : RewardEntity<ChestEntity>
    {
        public ChestRewardEntity(ChestEntity chest) : base(chest)
        {
        }
    }
}
