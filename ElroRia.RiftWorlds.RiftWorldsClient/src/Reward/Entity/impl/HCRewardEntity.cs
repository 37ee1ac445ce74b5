/*
 * Countable reward entity for HC that carries only an amount.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.impl
{
    public class HCRewardEntity : CountableRewardEntity
    {
        public HCRewardEntity(int amount) : base(amount)
        {
        }
    }
}
