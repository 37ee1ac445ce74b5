/*
 * Fetches a new auth token for an account. It first sets the auth state to AuthTokenRequested,
 * then asks AuthTokenService for a token. Only when that request succeeds does it dispatch
 * AuthChallengeRequestSignal, which continues login with the challenge step; no failure callback
 * is given.
 */
using System;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Commands
{
	/// <summary>
	/// AuthTokenRequestCommand.
	/// </summary>
	
	internal class AuthTokenRequestCommand : Command<AccountVO>
	{
		public override void Execute(AccountVO account)
		{
			SignalRegistry<AuthStates>.Get<UpdateAuthStateSignal>().Dispatch(AuthStates.AuthTokenRequested);
			ServiceRegistry.Get<AuthTokenService>().GetToken(account, new Action(OnSuccess));
		}

		private void OnSuccess()
		{
			SignalRegistry.Get<AuthChallengeRequestSignal>().Dispatch();
		}
	}
}
