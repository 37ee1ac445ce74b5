/*
 * Sends a blocking, form-encoded POST to the account/connect endpoint on the auth address, to link
 * a Facebook token to the account identified by the current bearer token. ConnectToFacebook stores
 * the callbacks, adds the facebook_token form field and the Authorization header, and then starts
 * the request. The base class then handles the outcome through HandleResponse or HandleError.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.DeserializedJson;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Service
{
    public class AccountConnectService : RiftWorldsWebRequestService<JsonEmptyResponse, JsonRegisterErrorResponse>
    {
        /// <summary>
        /// Set on each ConnectToFacebook call; HandleError invokes it with true only when the
        /// server reports a conflict.
        /// </summary>
        private Action<bool> onConnectFailed;

        public AccountConnectService(IServerEndpointProvider endpointProvider)
            : base(endpointProvider.GetAuthAddress().Key + "/account/connect", "application/x-www-form-urlencoded", WebRequestTypes.POST)
        {
            gameCommandId = ExternalGameCommands.AccountConnect;
            requestNature = NetworkRequestTypes.Blocking;
        }

        public void ConnectToFacebook(string facebookToken, Action onSuccess, Action<bool> onConnectFailed)
        {
            this.onSuccess = onSuccess;
            this.onConnectFailed = onConnectFailed;

            AddData(new KeyValuePair<string, string>("facebook_token", facebookToken));

            WebRequestHeader authHeader = new WebRequestHeader();
            // The token is read from the registered AuthTokenService at call time, so that service
            // must already hold a token when this runs.
            var token = Communication.ServiceRegistry.Get<Account.Service.AuthTokenService>().AuthToken.AccessToken;
            authHeader.Title = "Authorization";
            authHeader.Content = "Bearer " + token;

            AddHeader(authHeader);

            // Runs last, because the form data, the header and both callbacks have to be in place
            // before the request goes out.
            PerformRequest();
        }

        protected override void HandleError()
        {
            bool conflict = false;
            // Only the exact error code "connect.conflict" counts as a conflict; any other error
            // code reports false to the callback.
            if ("connect.conflict".Equals(errorResponseData.errors.error))
            {
                conflict = true;
            }

            Log.Info(LogCategory.NETWORK, 1, "Account connection failed!!! Conflict: " + conflict);

            if(onConnectFailed != null)
            {
                onConnectFailed(conflict);
            }
        }

        protected override void HandleResponse()
        {
            Log.Info(LogCategory.NETWORK, 1, "Account connected successfully!!!");
        }

    }
}
