/*
 * Starts the challenge step of login by sending an empty PrepareLogin request to the game server
 * as a blocking request, then sets the auth state to AuthChallengeRequested.
 * AuthChallengeResponseCommand is the command that consumes the matching PrepareLoginResponse.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Basic;
using SilentOrbit.ProtocolBuffers;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Commands
{
	/// <summary>
	/// AuthChallengeRequestCommand.
	/// </summary>

	internal class AuthChallengeRequestCommand : Command
	{
		public override void Execute()
		{
			PrepareLoginRequest prepareLoginRequest = new PrepareLoginRequest();
			SendServerMessageSignal sendMessageSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
			sendMessageSignal.Dispatch(GameCommands.PrepareLogin, prepareLoginRequest, NetworkRequestTypes.Blocking);
			// The state changes only after the send signal has been dispatched.
			SignalRegistry<AuthStates>.Get<UpdateAuthStateSignal>().Dispatch(AuthStates.AuthChallengeRequested);
		}
	}
}
