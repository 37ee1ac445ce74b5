/*
 * Builds an UnlockChest request for one chest id and sends it to the server as a blocking message.
 * Only the message is built here; the chest model is not touched until a response arrives.
 */
using Com.Elroria.Riftworlds.Data.Rewards;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands.Server
{
    internal class UnlockChestRequestCommand : Command<int>
    {
        #region performing
        
        public override void Execute(int chestId)
		{
			var request = new UnlockChestRequest
			{
				EntryId = chestId
			};


			SignalRegistry
				.Get<SendServerMessageSignal, GameCommands, IProtoBuf, NetworkRequestTypes>()
				.Dispatch(GameCommands.UnlockChest, request, NetworkRequestTypes.Blocking);
        }

        #endregion
    }
}
