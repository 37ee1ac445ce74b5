/*
 * Signal type carrying a RewardVO, the same argument type ShowPvEResultScreenCommand.Execute
 * takes.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
	public class ShowPvEResultScreenSignal : Signal<RewardVO>
	{
	}
}
