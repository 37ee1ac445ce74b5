/*
 * Switches the client from Facebook to email/password login. It logs out of the Facebook provider,
 * persists the new auth type and invalidates the auth token. It then drops the server connection
 * and dispatches ConnectToServerSignal.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Commands
{
	/// <summary>
	/// Logout from the facebook service and fall back to email
	/// </summary>
	internal class FacebookLogoutCommand : Command
	{
		public override void Execute()
		{
			Log.Info(LogCategory.NETWORK, 1, "Logging out from Facebook...");
			ExternalDependenciesRegistry.Get<IFacebookProvider>().Logout();

			AccountModel accountModel = ModelRegistry.Get<AccountModel>();
			accountModel.AccountVO.AuthServiceType = AuthServiceTypes.EmailPassword;
			// Written to local storage so that the switched auth type is persisted and not only
			// held in memory.
			accountModel.SaveToLocalStorage();

			// The token is invalidated before the disconnect and the reconnect that follow.
			ServiceRegistry.Get<AuthTokenService>().InvalidateToken();

			RiftWorldsClientService riftWorldsClientService = ServiceRegistry.Get<RiftWorldsClientService>();

            // Disconnects before the connect signal fires, so the following connection starts
            // after the auth type change and the token invalidation.
            riftWorldsClientService.Disconnect();
            SignalRegistry.Get<ConnectToServerSignal>().Dispatch();
        }
	}
}
