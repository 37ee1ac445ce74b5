using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Model
{
    /// <summary>
    /// Holds information about the prime day.
    /// </summary>
    public class PrimeDayModel : BasePrimeModel
    {
        /// <summary>
        /// Info object for the prime day.
        /// </summary>
        public PrimeDayInfoVO PrimeDayInfo { get; internal set; }

        /// <summary>
        /// Queue of received rewards which have to be shown
        /// </summary>
        private Queue<RewardVO> receivedRewards;

        public PrimeDayModel() : base()
        {
            // Rewards are queued so they can be handed out one at a time, in the order they were
            // received.
            receivedRewards = new Queue<RewardVO>();
        }

        /// <summary>
        /// Checks if the model holds uncollected rewards ready for dispatch.
        /// </summary>
        /// <returns>Collection status.</returns>
        public bool HasUncollectedRewards()
        {
            return receivedRewards.Count > 0;
        }

        /// <summary>
        /// Gets the info object.
        /// </summary>
        /// <returns>The info object.</returns>
        internal override PrimeInfoVO GetPrimeInfo()
        {
            return PrimeDayInfo;
        }

        /// <summary>
        /// Adds the received reward to the internal queue.
        /// </summary>
        /// <param name="reward">Reward.</param>
        internal void AddReward(RewardVO reward)
        {
            receivedRewards.Enqueue(reward);
        }

        /// <summary>
        /// Dequeues the current reward.
        /// </summary>
        /// <returns>The dequeued reward.</returns>
        internal RewardVO DequeueReward()
        {
            // An empty queue yields null instead of throwing, so callers must check for null or
            // call HasUncollectedRewards first.
            if(receivedRewards.Count == 0) return null;

            return receivedRewards.Dequeue();
        }
    }
}
