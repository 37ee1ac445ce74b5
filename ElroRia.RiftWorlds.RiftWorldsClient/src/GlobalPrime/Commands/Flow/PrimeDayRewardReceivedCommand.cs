/*
 * Shows a received Prime Day reward. It wraps the RewardVO in a RewardContext of popup type
 * PrimeDay, then dispatches OpenWindowSignal so the window manager opens the RewardPopup scene
 * state with that context.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Helpers.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Helpers.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Commands.Flow
{
	public class PrimeDayRewardReceivedCommand : Command<RewardVO>
	{
		public override void Execute(RewardVO reward)
		{
			var rewardContext = new RewardContext(RewardPopupTypes.PrimeDay, reward, false);
			SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().Dispatch(SceneStates.RewardPopup, rewardContext);
		}
	}
}
