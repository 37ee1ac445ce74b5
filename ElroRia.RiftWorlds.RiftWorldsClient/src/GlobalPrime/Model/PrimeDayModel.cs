/*
 * The prime day model holds its info record and a first-in, first-out queue of rewards received
 * but not yet collected. DequeueReward returns null on an empty queue instead of throwing, so
 * callers can drain the queue until they get null.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Model
{
	public class PrimeDayModel : BasePrimeModel
	{
		private Queue<RewardVO> receivedRewards;

		public PrimeDayInfoVO PrimeDayInfo { get; internal set; }

		public PrimeDayModel()
		{
			receivedRewards = new Queue<RewardVO>();
		}

		public bool HasUncollectedRewards()
		{
			return receivedRewards.Count > 0;
		}

		public override PrimeInfoVO GetPrimeInfo()
		{
			return PrimeDayInfo;
		}

		internal void AddReward(RewardVO reward)
		{
			receivedRewards.Enqueue(reward);
		}

		internal RewardVO DequeueReward()
		{
			return receivedRewards.Count > 0 ? receivedRewards.Dequeue() : null;
		}
	}
}
