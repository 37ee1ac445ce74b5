/*
 * Requests PvE progress for every zone that BattleZoneService returns. It first reports the
 * LoadingPveProgressData initialization state, then sends a blocking GetPvEProgressData message.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Services;
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Server
{
	/// <summary>
	/// Command to send a PvEProgressDataRequest to the server
	/// </summary>
	internal class PvEProgressDataRequestCommand : Command
	{
		/// <summary>
		/// Send the PvEProgressDataRequest using sendServerMessageSignal
		/// </summary>
		public override void Execute()
		{
			UpdateInitializationStateSignal updateInitializationStateSignal = SignalRegistry<InitializationStates>.Get<UpdateInitializationStateSignal>();
			updateInitializationStateSignal.Dispatch(InitializationStates.LoadingPveProgressData);

			// All zones go into one request rather than one per zone, and an empty list still
			// sends a request.
			List<int> zoneIds = ServiceRegistry.Get<BattleZoneService>().GetAllZones();
			GetPvEProgressDataRequest message = new GetPvEProgressDataRequest { ZoneId = zoneIds };
			
			var sendServerMessage = SignalRegistry<GameCommands, SilentOrbit.ProtocolBuffers.IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
			// The message is sent as a Blocking request type under the GetPvEProgressData command
			// id, which selects the response handler mapped for that id.
			sendServerMessage.Dispatch(GameCommands.GetPvEProgressData, message, NetworkRequestTypes.Blocking);
		}
	}
}
