/*
 * Wraps a reward amount, fixed at construction, behind the ICountable interface.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs
{
    public class CountableRewardVO : ICountable
    {
        public int Amount { get; private set; }

        /// <summary>
        /// Only this assembly can create instances; any amount, including zero or negative, is
        /// stored unchecked.
        /// </summary>
        internal CountableRewardVO(int amount)
        {
            Amount = amount;
        }
    }
}
