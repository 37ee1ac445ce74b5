/*
 * Sends a request to buy the item in one store slot. The slot index becomes the request's Slot,
 * and the message goes out through SendServerMessageSignal as a blocking BuyIngameStoreItem
 * request.
 */
using Com.Elroria.Riftworlds.Data.Rewards;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Commands.Server
{
    /// <inheritdoc />
    internal class BuyInGameStoreItemRequestCommand : Command<int>
    {
        /// <inheritdoc />
        public override void Execute(int slotIndex)
        {
            var buyInGameStoreRequest = new BuyIngameStoreItemRequest()
            {
                Slot = slotIndex
            };
            var sendSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            // The message is dispatched as a signal rather than sent directly; whichever listener
            // handles SendServerMessageSignal transmits it.
            sendSignal.Dispatch(GameCommands.BuyIngameStoreItem, buyInGameStoreRequest, NetworkRequestTypes.Blocking);
        }
    }
}
