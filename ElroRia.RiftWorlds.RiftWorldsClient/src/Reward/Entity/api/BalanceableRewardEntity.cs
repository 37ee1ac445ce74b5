/*
 * Reward entity whose reward is also a balancing config entry, so it exposes that reward's
 * ConfigId next to the amount.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api
{
    public class BalanceableRewardEntity<T> : RewardEntity<T> where T : IBalancingConfigEntry, ICountable
    {
        public int ConfigId { get { return this.Reward.ConfigId; } }

        public BalanceableRewardEntity(T reward) : base(reward)
        {
            
        }
    }
}
