/*
 * Reward entity that wraps a hero reward value object and exposes its amount and balancing config
 * id.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.impl
{
    public class HeroRewardEntity : BalanceableRewardEntity<HeroRewardVO>
    {
        public HeroRewardEntity(HeroRewardVO heroReward) : base(heroReward)
        {
        }
    }
}
