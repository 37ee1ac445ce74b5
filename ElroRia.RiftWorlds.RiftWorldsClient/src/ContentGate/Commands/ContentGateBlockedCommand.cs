/*
 * Reacts to a blocked content gate by opening the generic message box popup, which tells the
 * player the level needed to unlock the feature. The gate's text key and level come from
 * ContentGateService.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Commands
{
	internal class ContentGateBlockedCommand : Command<ContentGateTypes>
	{
		public override void Execute(ContentGateTypes contentGateType)
		{
			var contentGateService = ServiceRegistry.Get<ContentGateService>();
			// For an unknown gate type the service returns a default VO instead of failing here.
			var vo = contentGateService.GetContentGateData(contentGateType);

			// The body formats the gate's error key with its unlock level, so a gate at level 10
			// shows its message with 10 filled in; the title uses a fixed information key.
			var messageBoxContext = new MessageBoxContext(MessageBoxTypes.OkConfirmation, MessageBoxAppearances.Neutral, new LocalizableText("messagebox_title_information"), 
				new LocalizableText(vo.UnlockLevelError, vo.UnlockLevel));

			SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().Dispatch(PopupNames.GenericMessageBox, messageBoxContext);
		}
	}
}
