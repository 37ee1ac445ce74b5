/*
 * Gathers what an account needs before a token can be requested. For a Facebook account it listens
 * for the Facebook login outcome, starts a login, and on success dispatches AuthTokenRequestSignal
 * with the account kept from Execute. An EmailPassword account only logs an error, and any other
 * type falls through the switch with no action.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Commands
{
	internal class GetRequiredDataForAuthenticationCommand : Command<AccountVO>
	{
		/// <summary>
		/// Holds the account between Execute and the later success handler, which sends this same
		/// instance on to the token request.
		/// </summary>
		private AccountVO storedAccount;
		
		public override void Execute(AccountVO account)
		{
			this.storedAccount = account;

			switch (account.AuthServiceType)
			{
				case AuthServiceTypes.EmailPassword:
					Log.Error(LogCategory.ACCOUNT, "GetRequiredData not supported for EmailPassword login type!");
					break;
				case AuthServiceTypes.Facebook:
					RegisterFacebookHandlers();
					SignalRegistry.Get<FacebookLoginSignal>().Dispatch();
					break;
			}
		}

		private void RegisterFacebookHandlers()
		{
			SignalRegistry.Get<FacebookLoginSuccessfulSignal>().AddListener(OnFacebookLoginSuccessful);
			SignalRegistry.Get<FacebookLoginFailedSignal>().AddListener(OnFacebookLoginFailed);
		}

		private void UnRegisterFacebookHandlers()
		{
			SignalRegistry.Get<FacebookLoginSuccessfulSignal>().RemoveListener(OnFacebookLoginSuccessful);
			SignalRegistry.Get<FacebookLoginFailedSignal>().RemoveListener(OnFacebookLoginFailed);
		}

		private void OnFacebookLoginSuccessful()
		{
			UnRegisterFacebookHandlers();

			SignalRegistry<AccountVO>.Get<AuthTokenRequestSignal>().Dispatch(storedAccount);
		}

		private void OnFacebookLoginFailed()
		{
			// Failure retries the login; the handlers stay registered, so only a success ends the
			// listening.
			SignalRegistry.Get<FacebookLoginSignal>().Dispatch();
		}
	}
}
