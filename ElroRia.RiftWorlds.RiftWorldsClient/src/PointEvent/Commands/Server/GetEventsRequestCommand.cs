/*
 * Builds a GetGameEventsRequest for the given event type and sends it as the GetGameEvents command
 * through SendServerMessageSignal, marked NonBlocking.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf.Gameevent;

using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Commands.Server
{
	internal class GetEventsRequestCommand : Command<GameEventTypes>
	{
		public override void Execute(GameEventTypes eventTypes)
		{
			GetGameEventsRequest message = new GetGameEventsRequest
			{
				Type = eventTypes
			};

			var sendNetworkMessageSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
			// The command only dispatches the request; the server's reply is processed elsewhere.
			sendNetworkMessageSignal.Dispatch(Com.Elroria.Riftworlds.Protobuf.GameCommands.GetGameEvents, message, NetworkRequestTypes.NonBlocking);
		}
	}
}
