/*
 * Countable reward entity that carries an amount of PvE energy and no other data.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.impl
{
    public class PvEEnergyRewardEntity : CountableRewardEntity
    {
        public PvEEnergyRewardEntity(int amount) : base(amount)
        {
        }
    }
}
