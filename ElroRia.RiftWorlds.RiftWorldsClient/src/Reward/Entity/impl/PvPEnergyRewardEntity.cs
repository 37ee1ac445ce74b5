/*
 * Countable reward entity that carries an amount of PvP energy and no other data.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.impl
{
    public class PvPEnergyRewardEntity : CountableRewardEntity
    {
        public PvPEnergyRewardEntity(int amount) : base(amount)
        {
        }
    }
}
