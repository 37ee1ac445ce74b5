/*
 * Handles a failed network request on the main thread. It removes every interaction lock, logs the
 * error, and shows an error popup. The popup has a fixed title key, and its text key is the error
 * message prefixed with error_. When the error carries post actions, the popup's Action dispatches
 * each of them in list order; without post actions the Action stays unset.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands.RequestLifecycle
{
	internal class NetworkRequestFailedCommand : Command<int, NetworkErrorContext>
	{
		public override void Execute(int requestId, NetworkErrorContext error)
		{
			ThreadDispatcherService threadDispatcherService = ServiceRegistry.Get<ThreadDispatcherService>();
			threadDispatcherService.DispatchOnMainThread(delegate
			{
				InteractionLockService interactionLockService = ServiceRegistry.Get<InteractionLockService>();
				interactionLockService.RemoveAll();
				LocalLog(requestId, error);
				PopupDataVO popupDataVO = new PopupDataVO();
				popupDataVO.Title = "error_networkerror_title";
				popupDataVO.Text = "error_" + error.Message;
				if (error.PostActions != null)
				{
					popupDataVO.Action = delegate()
					{
						for (int i = 0; i < error.PostActions.Count; i++)
						{
							error.PostActions[i].Dispatch();
						}
					};
				}
				SignalRegistry<PopupDataVO>.Get<ShowPopupSignal>().Dispatch(popupDataVO);
			});
		}

		private void LocalLog(int requestId, NetworkErrorContext error)
		{
			// Request id 150 is logged as a warning; every other id is logged as an error.
			if (requestId == 150)
			{
				Log.Warning(LogCategory.Network, 3, "Error Message: " + error.Message);
			}
			else
			{
				Log.Error(LogCategory.Network, 3, "Error Message: " + error.Message);
			}
		}
	}
}
