/*
 * Opens the reward popup for a collected chest. The reward is wrapped in a chest-type
 * RewardContext, and OpenPopupSignal is dispatched with PopupNames.Reward.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Helpers.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Helpers.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands
{
	internal class ChestCollectedCommand : Command<RewardVO>
	{
		public override void Execute(RewardVO reward)
		{
			RewardContext context = new RewardContext(RewardPopupTypes.Chest, reward, true);
			// This registry is typed by PopupNames and TransitionContext, so the RewardContext is
			// passed along as a TransitionContext.
			SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().Dispatch(PopupNames.Reward, context);
		}
	}
}
