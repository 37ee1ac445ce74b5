/*
 * Locks user interaction while a blocking network request is pending. A blocking request first
 * gets an invisible lock, which is stored on the request so the code that finishes it can release
 * it. Half a second later, if the request service still reports blocking requests, that lock is
 * swapped for a visible one. Non-blocking requests add no lock, and neither does any request made
 * while the client is disconnected.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands.RequestLifecycle
{
	internal class NetworkRequestEnqueuedCommand : Command<NetworkRequestVO>
	{
		/// <summary>
		/// Delay in seconds before the invisible lock may be upgraded to a visible one.
		/// </summary>
		private const float loadingOverlayActivationInterval = 0.5f;

		private Lock lockObj;
		private InteractionLockService lockService;
		private NetworkRequestVO networkRequest;

		public override void Execute(NetworkRequestVO request)
		{
			RiftWorldsClientService riftWorldsClientService = ServiceRegistry.Get<RiftWorldsClientService>();
			if (!riftWorldsClientService.IsConnected)
			{
				Log.Info(LogCategory.Network, 3, "Skipping blocking for request " + request.RequestId);
				return;
			}
			if (request.RequestType == Enums.NetworkRequestTypes.Blocking)
			{
				networkRequest = request;
				lockService = ServiceRegistry.Get<InteractionLockService>();
				lockObj = lockService.Add(LockTypes.Invisible, LockOwners.NetworkRequestSystem);
				networkRequest.Lock = lockObj;
				TimedActionHelper.SystemActionIn(ActivateLoadingOverlay, loadingOverlayActivationInterval);
			}
		}

		private void ActivateLoadingOverlay()
		{
			RequestService requestService = ServiceRegistry.Get<RequestService>();
			if (requestService.HasBlockingRequests())
			{
				// The invisible lock is cleared before the visible one is added. The request's
				// Lock is then repointed, so releasing it frees the visible lock.
				lockObj.Clear();
				lockObj = lockService.Add(LockTypes.Visible, LockOwners.NetworkRequestSystem);
				networkRequest.Lock = lockObj;
				Log.Info(LogCategory.UI, 3, "Screen Lock (Visible)");
			}
		}
	}
}
