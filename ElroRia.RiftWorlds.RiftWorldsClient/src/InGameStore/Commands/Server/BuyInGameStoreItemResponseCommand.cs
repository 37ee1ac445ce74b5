/*
 * Handles the server's buy response by looking up the bought slot's item in the local store model.
 * It then dispatches BuyInGameStoreItemCompleteSignal with the slot index and that item's reward.
 */
using Com.Elroria.Riftworlds.Data.Rewards;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Model;
using BuyInGameStoreItemCompleteSignal = ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals.Server.BuyInGameStoreItemCompleteSignal;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Commands.Server
{
    /// <inheritdoc />
    internal class BuyInGameStoreItemResponseCommand : AGameServerMessageCommand<
        BuyIngameStoreItemResponse>
    {
        /// <inheritdoc />
        public override void HandleResponse()
        {
            // A response without a slot number ends here, so no completion signal is sent.
            if (MessageObject.Slot == null)
                return;

            var slotIndex = MessageObject.Slot.Value;
            // The item is read from the store already held in the model, so that store must be
            // present and contain this slot when the response arrives.
            var item = ModelRegistry.Get<InGameStoreModel>()
                .InGameStore.GetItemForSlot(slotIndex);
            var reward = item.Reward;

            var signal = SignalRegistry<int, RewardVO>.Get<BuyInGameStoreItemCompleteSignal>();
            signal.Dispatch(MessageObject.Slot.Value, reward);
        }
    }
}
