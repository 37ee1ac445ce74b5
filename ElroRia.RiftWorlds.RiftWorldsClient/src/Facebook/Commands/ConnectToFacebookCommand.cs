/*
 * Links the player's account to Facebook using the provider's access token, then switches the
 * client to Facebook login and reconnects. AccountConnectService reports the outcome through
 * callbacks. Success, or failure because the account is already connected, leads to ContinueFlow;
 * any other failure raises network error 702. ContinueFlow runs on the main thread, where it saves
 * the account, invalidates the auth token, announces success and restarts the server connection.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.VOs;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Commands
{
    class ConnectToFacebookCommand : Command
    {
		public override void Execute()
		{
            var facebookProvider = ExternalDependenciesRegistry.Get<IFacebookProvider>();
            var facebookAccessToken = facebookProvider.GetAccessToken();

            Log.Info(LogCategory.APPLICATION, LogContent.FACEBOOK, "Connecting account with Facebook.");

			AccountConnectService service = ServiceRegistry.Get<AccountConnectService>();
			service.ConnectToFacebook(facebookAccessToken, OnSuccess, OnFailure);
		}

		private void OnSuccess()
		{
            ContinueFlow();
		}

        private void OnFailure(bool isAlreadyConnected)
        {
            // An account that is already connected counts as success, so the login switch still
            // happens.
            if (isAlreadyConnected)
            {
                ContinueFlow();
                return;
            }

            var networkRequestFailed = SignalRegistry<int, NetworkErrorContext>.Get<NetworkRequestFailedSignal>();
            // Other failures go to the network failure path with code 702 and a context built from
            // "facebook_connect_failed".
            networkRequestFailed.Dispatch(702, new NetworkErrorContext("facebook_connect_failed"));
        }

        private void ContinueFlow()
        {
            ThreadDispatcherService threadService = ServiceRegistry.Get<ThreadDispatcherService>();
            threadService.DispatchOnMainThread(() => 
            {
                Log.Info(LogCategory.APPLICATION, LogContent.LOAD, "Switched AccountVO to use Facebook login!");

                AccountModel accountModel = ModelRegistry.Get<AccountModel>();
                accountModel.AccountVO.AuthServiceType = AuthServiceTypes.Facebook;
                // Saved before reconnecting, so the stored account already names Facebook as its
                // auth service.
                accountModel.SaveToLocalStorage();

                AuthTokenService authTokenService = ServiceRegistry.Get<AuthTokenService>();
                authTokenService.InvalidateToken();

                var loginSucessful = SignalRegistry.Get<FacebookConnectSuccessfulSignal>();
                loginSucessful.Dispatch();

                RiftWorldsClientService networkClient = ServiceRegistry.Get<RiftWorldsClientService>();
                // Disconnect comes before ConnectToServerSignal, so the new connection starts
                // after the old one is closed and uses the updated account.
                networkClient.Disconnect();

                var connectToServerSignal = SignalRegistry.Get<ConnectToServerSignal>();
                connectToServerSignal.Dispatch();
            });
        }
    }
}
