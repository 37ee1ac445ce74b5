/*
 * Decides whether an account that just logged in must first be linked to Facebook. On the
 * Windows32FacebookArcade platform, an account whose AuthServiceType is not Facebook starts a
 * Facebook login, and a successful login leads to FacebookConnectSignal. On any other platform, or
 * for a Facebook account, the auth state becomes LoggedIn and LoginSuccessfulSignal fires at once.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Platform;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Commands
{
	internal class CheckAccountConnectRequiredCommand : Command<AccountVO>
	{
		private AccountVO storedAccount;
		
		public override void Execute(AccountVO account)
		{
			this.storedAccount = account;

			if (PlatformHelper.Current == Platforms.Windows32FacebookArcade && account.AuthServiceType != AuthServiceTypes.Facebook)
			{
				// Handlers are added before the login is dispatched, so neither outcome can be
				// raised before this command listens.
				RegisterFacebookLoginHandlers();
				SignalRegistry.Get<FacebookLoginSignal>().Dispatch();
			}
			else
			{
				SignalRegistry<AuthStates>.Get<UpdateAuthStateSignal>().Dispatch(AuthStates.LoggedIn);
				SignalRegistry.Get<LoginSuccessfulSignal>().Dispatch();
			}
		}
		
		private void RegisterFacebookLoginHandlers()
		{
			SignalRegistry.Get<FacebookLoginSuccessfulSignal>().AddListener(OnFacebookLoginSuccessful);
			SignalRegistry.Get<FacebookLoginFailedSignal>().AddListener(OnFacebookLoginFailed);
		}

		private void UnRegisterFacebookLoginHandlers()
		{
			SignalRegistry.Get<FacebookLoginSuccessfulSignal>().RemoveListener(OnFacebookLoginSuccessful);
			SignalRegistry.Get<FacebookLoginFailedSignal>().RemoveListener(OnFacebookLoginFailed);
		}
		
		private void OnFacebookLoginSuccessful()
		{
			// Removing the listeners first means a later Facebook login elsewhere does not start
			// another connect from this command.
			UnRegisterFacebookLoginHandlers();
			SignalRegistry.Get<FacebookConnectSignal>().Dispatch();
		}
		
		private void OnFacebookLoginFailed()
		{
			// A failed login simply dispatches the login again; the handlers stay registered, so
			// the next success or failure still reaches this command.
			SignalRegistry.Get<FacebookLoginSignal>().Dispatch();
		}
	}
}
