using System.Collections.Generic;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api
{
    /// <summary>
    /// Entity that contains a list of rewards.
    /// </summary>
    public interface IRewardEntitiesContainer
    {
        /// <summary>
        /// Flattens the contained rewards into one list.
        /// </summary>
        IList<ABaseRewardEntity> ToList();
    }
}
