/*
 * Sends a request to unlock one in-game store slot. The slot index goes into the request, which is
 * dispatched through SendServerMessageSignal as a blocking UnlockIngameStoreSlot message.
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
    internal class UnlockInGameStoreSlotRequestCommand : Command<int>
    {
        /// <inheritdoc />
        public override void Execute(int slotIndex)
        {
            // The index is forwarded exactly as the caller passed it; the client does not change
            // or map it.
            var request = new UnlockIngameStoreSlotRequest()
            {
                Slot = slotIndex
            };
            var sendSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            sendSignal.Dispatch(GameCommands.UnlockIngameStoreSlot, request, NetworkRequestTypes.Blocking);
        }
    }
}
