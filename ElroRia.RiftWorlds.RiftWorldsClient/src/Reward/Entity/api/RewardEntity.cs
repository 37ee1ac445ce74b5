/*
 * Wraps a countable reward object and copies its Amount at construction, so later changes to the
 * reward's Amount are not reflected.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api
{
    public class RewardEntity<T> : CountableRewardEntity
        where T : ICountable
    {
        public T Reward { get; private set; }
        
        public RewardEntity(T reward) : base(reward.Amount)
        {
            this.Reward = reward;
        }
    }
}
