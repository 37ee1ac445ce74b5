/*
 * Registers an account through AccountRegisterService and sets the auth state to Registering. On
 * success it saves the account model and dispatches InitiateLoginSignal with the same account on
 * the main thread, and it also signals tracking. On failure it logs and clears the account model.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Commands
{
	internal class RegisterUserRequestCommand : Command<AccountVO>
	{
		/// <summary>
		/// Kept so the success callback can start login with the exact account that was registered.
		/// </summary>
		private AccountVO account;

		public override void Execute(AccountVO account)
		{
			this.account = account;

			TrackingEventHelper.TrackConnection();
			
			ServiceRegistry.Get<AccountRegisterService>().Register(account, OnRegisterSuccess, OnRegisterFailed);
			SignalRegistry<AuthStates>.Get<UpdateAuthStateSignal>().Dispatch(AuthStates.Registering);
		}

		private void OnRegisterSuccess()
		{
			// Saving and the login dispatch run through DispatchOnMainThread rather than inside
			// the callback itself, whereas TrackConnectionSignal fires on whatever thread calls
			// OnRegisterSuccess.
			ThreadDispatcherDelegate saveAccountOnMainThread = () =>
			{
				AccountModel accountModel = ModelRegistry.Get<AccountModel>();
				accountModel.SaveToLocalStorage();

				SignalRegistry<AccountVO>.Get<InitiateLoginSignal>().Dispatch(account);
			};

			ServiceRegistry.Get<ThreadDispatcherService>().DispatchOnMainThread(saveAccountOnMainThread);
			SignalRegistry.Get<TrackConnectionSignal>().Dispatch();
		}

		private void OnRegisterFailed()
		{
			Log.Info(LogCategory.ACCOUNT, "REGISTER FAILED!");

			AccountModel accountModel = ModelRegistry.Get<AccountModel>();
			accountModel.Clear();
		}
	}
}
