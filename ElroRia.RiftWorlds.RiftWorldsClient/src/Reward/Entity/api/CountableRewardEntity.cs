/*
 * Reward entity with an amount that is set once by the constructor and read through ICountable.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api
{
    public class CountableRewardEntity : ABaseRewardEntity, ICountable
    {
        public Int32 Amount { get; private set; }
        
        public CountableRewardEntity(int amount)
        {
            Amount = amount;
        }
    }
}
