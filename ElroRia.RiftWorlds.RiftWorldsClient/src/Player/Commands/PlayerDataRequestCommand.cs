/*
 * Sends a GetPlayerData request with an empty request message through the send signal, which
 * NetworkConfigEntry binds to SendServerMessageCommand.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Commands
{
	/// <summary>
	/// Asks for the current player's data; PlayerDataResponseCommand handles the reply.
	/// </summary>
	internal class PlayerDataRequestCommand : Command
	{
		public override void Execute()
		{
			SendServerMessageSignal sendServerMessageSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
			// Sent as a blocking request; whether it auto-retries depends on the flag
			// ServerCommandModel holds for GetPlayerData.
			sendServerMessageSignal.Dispatch(GameCommands.GetPlayerData, new GetPlayerDataRequest(), NetworkRequestTypes.Blocking);
		}
	}
}
