/*
 * Entry point of login for an account. It switches initialization to LoggingIn and adds a visible
 * interaction lock, owned by the network request system and tied to LoginSuccessfulSignal. An
 * unexpired cached token then goes straight to the challenge request; otherwise a new token is
 * requested first.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Commands
{
	/// <summary>
	/// InitiateLoginCommand.
	/// </summary>
	
	internal class InitiateLoginCommand : Command<AccountVO>
	{
		public override void Execute(AccountVO account)
		{
			UpdateInitializationStateSignal updateInitializationStateSignal = SignalRegistry<InitializationStates>.Get<UpdateInitializationStateSignal>();
			updateInitializationStateSignal.Dispatch(InitializationStates.LoggingIn);

			InteractionLockService lockService = ServiceRegistry.Get<InteractionLockService>();
			lockService.Add(LockTypes.Visible, LockOwners.NetworkRequestSystem, SignalRegistry.Get<LoginSuccessfulSignal>());

			// A token from the parameterless AuthTokenVO constructor, as left by InvalidateToken,
			// has expiry 0 and is never valid, so it forces a token request.
			AuthTokenVO authToken = ServiceRegistry.Get<AuthTokenService>().AuthToken;

			// is AuthToken still valid?
			if(authToken.IsValid())
			{
				SignalRegistry.Get<AuthChallengeRequestSignal>().Dispatch();
			}
			else
			{
				SignalRegistry<AccountVO>.Get<GetAuthTokenSignal>().Dispatch(account);
			}
		}
	}
}
