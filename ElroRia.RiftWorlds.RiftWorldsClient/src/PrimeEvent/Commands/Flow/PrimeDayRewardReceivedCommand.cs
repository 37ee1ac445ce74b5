/*
 * Reacts to a received Prime Day reward by opening an OK-confirmation message box with a positive
 * appearance. The reward argument is not read, so every reward shows the same title and message.
 * The popup is opened through OpenPopupSignal, using the MessageBox popup name and this context.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Commands.Flow
{
	/// <summary>
	/// Command responsible with the logic triggered after a prime reward was received.
	/// </summary>
	internal class PrimeDayRewardReceivedCommand : Command<RewardVO>
	{
		public override void Execute(RewardVO reward)
		{
			MessageBoxContext transitionContext = new MessageBoxContext(MessageBoxTypes.OkConfirmation, MessageBoxAppearances.Positive, "rewardinbox_popup_primeday_title", "rewardinbox_popup_primeday_message");
			SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().Dispatch(PopupNames.MessageBox, transitionContext);
		}
	}
}
