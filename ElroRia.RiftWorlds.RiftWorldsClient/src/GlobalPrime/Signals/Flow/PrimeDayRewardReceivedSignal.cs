/*
 * This signal carries a received prime day reward to the command that handles it.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow
{
	public class PrimeDayRewardReceivedSignal : Signal<RewardVO>
	{
	}
}
