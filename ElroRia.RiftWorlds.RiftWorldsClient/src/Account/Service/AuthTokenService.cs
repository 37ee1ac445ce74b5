/*
 * Obtains an access token from the auth server's /oauth/token endpoint with a blocking
 * form-encoded POST and keeps the latest one in AuthToken. GetToken stores the success callback
 * and builds form fields plus a Basic authorization header that depend on the account's auth
 * service type, then performs the request. Email/password accounts use the password grant, and
 * Facebook accounts use a social_connect grant carrying the Facebook access token. The
 * HandleResponse override replaces AuthToken from the parsed JSON.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.DeserializedJson;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using LogCategory = ElroRia.RiftWorlds.GeneralUtilities.Logging.LogCategory;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Service
{
	/// <summary>
	/// AuthTokenService.
	/// </summary>

	public class AuthTokenService : RiftWorldsWebRequestService<JsonAuthResponse, JsonAuthErrorResponse>
	{
		/// <summary>
		/// Holds an already expired empty token until the first successful response.
		/// </summary>
		public AuthTokenVO AuthToken { get; private set; }

		private const string clientId = "riftworlds";
		private string clientSecret;

		public AuthTokenService(IServerEndpointProvider endpointProvider)
			: base(endpointProvider.GetAuthAddress().Key + "/oauth/token", "application/x-www-form-urlencoded", WebRequestTypes.POST)
		{
			// The auth address is a key/value pair: the key is the base URL and the value becomes
			// the client secret in the Basic header.
			clientSecret = endpointProvider.GetAuthAddress().Value;
			gameCommandId = ExternalGameCommands.GetAuthenticationToken;
			requestNature = NetworkRequestTypes.Blocking;
			networkErrorPostActionSignal = SignalRegistry.Get<RestartLoginSequenceSignal>();
			InvalidateToken();
		}

		/// <summary>
		/// Invalidates the token.
		/// </summary>
		
		internal void InvalidateToken()
		{
			// A default AuthTokenVO has expiry 0, so IsValid returns false and the next login
			// fetches a new token.
			AuthToken = new AuthTokenVO();
		}

		/// <summary>
		/// Determines whether the required data is available.
		/// </summary>
		/// <returns><c>true</c> if this instance is required data available; otherwise, <c>false</c>.</returns>
		
		public bool IsRequiredDataAvailable(AccountVO account)
		{
			// An auth type other than the two handled throws NotImplementedException rather than
			// returning false.
			switch(account.AuthServiceType)
			{
			case AuthServiceTypes.EmailPassword:
				return account.IsValid();
			case AuthServiceTypes.Facebook:
				return ExternalDependenciesRegistry.Get<IFacebookProvider>().IsLoggedIn;
			default:
				throw new NotImplementedException("AuthServiceType: " + account.AuthServiceType + " is not supported yet!");
			}
		}

		/// <summary>
		/// Gets the token.
		/// </summary>
		/// <param name="account">Account.</param>
		/// <param name="onSuccess">On success.</param>

		public void GetToken(AccountVO account, Action onSuccess)
		{
			// Only the success callback is set, and each call overwrites it.
			this.onSuccess = onSuccess;

			switch(account.AuthServiceType)
			{
			case AuthServiceTypes.EmailPassword:
				SetupEmailPasswordRequest(account);
				break;

			case AuthServiceTypes.Facebook:
				SetupFacebookRequest(account);
				break;

			default:
				throw new NotImplementedException("AuthServiceType: " + account.AuthServiceType + " is not supported yet!");
			}

			// Unsupported types throw before any data or header is added, so the request is never
			// performed for them.
			PerformRequest();
		}

		private void SetupEmailPasswordRequest(AccountVO account)
		{
			Log.Info(LogCategory.Network, (int)LogCode.Network.CONNECTION_ATTEMPT, "Using email and password authentication mode!");

			AddData(new KeyValuePair<string,string>("grant_type", "password"));
			AddData(new KeyValuePair<string,string>("username", account.Email));
			AddData(new KeyValuePair<string,string>("password", account.Password));
			AddData(new KeyValuePair<string,string>("nickname", account.Name));

			WebRequestHeader authHeader = new WebRequestHeader();
			// create Basic authentication header
			string basic = clientId + ":" + clientSecret;
			// The Basic credentials are the UTF-8 bytes of "riftworlds:" plus the secret,
			// base64-encoded and prefixed with "Basic ".
			basic = Convert.ToBase64String(Encoding.GetEncoding("UTF-8").GetBytes(basic));
			authHeader.Title = "Authorization";
			authHeader.Content = "Basic " + basic;
			AddHeader(authHeader);
		}

		private void SetupFacebookRequest(AccountVO account)
		{
			Log.Info(LogCategory.Network, (int)LogCode.Network.CONNECTION_ATTEMPT, "Using facebook authentication mode!");

			// The Facebook token is read when the request is built; IsRequiredDataAvailable checks
			// IsLoggedIn for this type.
			string fbAccessToken = ExternalDependenciesRegistry.Get<IFacebookProvider>().GetAccessToken();

			AddData(new KeyValuePair<string,string>("grant_type", "social_connect"));
			AddData(new KeyValuePair<string,string>("facebook_token", fbAccessToken));

			WebRequestHeader authHeader = new WebRequestHeader();
			// create Basic authentication header
			string basic = clientId + ":" + clientSecret;
			basic = Convert.ToBase64String(Encoding.GetEncoding("UTF-8").GetBytes(basic));
			authHeader.Title = "Authorization";
			authHeader.Content = "Basic " + basic;
			AddHeader(authHeader);
		}

		protected override void HandleResponse()
		{
			// Expiry is fixed when the response arrives. For example, expires_in 3600 gives a
			// token valid for 3590 seconds because AuthTokenVO subtracts a 10-second buffer.
			AuthToken = new AuthTokenVO(responseData);
		}
	}
}
