/*
 * Sends a GetChestInventoryData request to the server as a blocking message. The request carries
 * no parameters, and no local model state changes here.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands.Server
{
    internal class GetChestInventoryDataRequestCommand : Command
    {
        #region performing
        
        public override void Execute()
		{
			var request = new GetChestInventoryDataRequest();

			SignalRegistry
				.Get<SendServerMessageSignal, GameCommands, IProtoBuf, NetworkRequestTypes>()
				.Dispatch(GameCommands.GetChestInventoryData, request, NetworkRequestTypes.Blocking);
        }

        #endregion
    }
}
