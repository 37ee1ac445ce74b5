/*
 * Routes an account toward an auth token: if AuthTokenService reports the account already holds
 * the data it needs, a token request is dispatched; otherwise a signal asks for that data to be
 * gathered first.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Commands
{
	internal class GetAuthTokenCommand : Command<AccountVO>
	{
		public override void Execute(AccountVO account)
		{
			if (ServiceRegistry.Get<AuthTokenService>().IsRequiredDataAvailable(account))
			{
				SignalRegistry<AccountVO>.Get<AuthTokenRequestSignal>().Dispatch(account);
			}
			else
			{
				SignalRegistry<AccountVO>.Get<GetRequiredDataForAuthenticationSignal>().Dispatch(account);
			}
		}
	}
}
