/*
 * Countable reward entity for SC that carries only an amount.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.impl
{
    public class SCRewardEntity : CountableRewardEntity
    {
        public SCRewardEntity(int amount) : base(amount)
        {
        }
    }
}
