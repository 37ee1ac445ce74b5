/*
 * Registers an account with a blocking form-encoded POST to the auth address's base URL plus
 * /account/register. Register stores both callbacks, adds the account's email, password and
 * nickname as form fields, then performs the request through the base web request service. On a
 * network error the base service is given RestartLoginSequenceSignal as its post-error action.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.DeserializedJson;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.Communication.Manage;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Service
{
	public class AccountRegisterService
		: RiftWorldsWebRequestService<JsonEmptyResponse, JsonRegisterErrorResponse>
	{
		public AccountRegisterService(IServerEndpointProvider endpointProvider) 
			: base(endpointProvider.GetAuthAddress().Key + "/account/register", "application/x-www-form-urlencoded;charset=utf-8", WebRequestTypes.POST)
		{
			gameCommandId = ExternalGameCommands.Register;
			requestNature = NetworkRequestTypes.Blocking;
			networkErrorPostActionSignal = SignalRegistry.Get<RestartLoginSequenceSignal>();
		}

		/// <summary>
		/// The callbacks live in base fields, so each call replaces the previous ones. A success
		/// carries no data, as the response type is JsonEmptyResponse.
		/// </summary>
		public void Register(AccountVO account, System.Action onSuccess, System.Action onFailed)
		{
			this.onSuccess = onSuccess;
			onFail = onFailed;

			AddData(new KeyValuePair<string,string>("email", account.Email));
			AddData(new KeyValuePair<string,string>("password", account.Password));
			AddData(new KeyValuePair<string,string>("nickname", account.Name));

			PerformRequest();
		}
	}
}
