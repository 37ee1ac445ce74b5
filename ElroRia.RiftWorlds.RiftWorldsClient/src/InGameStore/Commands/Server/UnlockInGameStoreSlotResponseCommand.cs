/*
 * Handles the unlock response by dispatching UnlockInGameStoreSlotCompleteSignal with the slot
 * index from the response.
 */
using Com.Elroria.Riftworlds.Data.Rewards;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using UnlockInGameStoreSlotCompleteSignal = ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals.Server.UnlockInGameStoreSlotCompleteSignal;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Commands.Server
{
    /// <inheritdoc />
    internal class UnlockInGameStoreSlotResponseCommand : AGameServerMessageCommand<
        UnlockIngameStoreSlotResponse>
    {
        /// <inheritdoc />
        public override void HandleResponse()
        {
            // When the response carries no slot, the method returns and listeners receive no
            // signal.
            if (MessageObject.Slot == null)
                return;

            var signal = SignalRegistry<int>.Get<UnlockInGameStoreSlotCompleteSignal>();
            signal.Dispatch(MessageObject.Slot.Value);
        }
    }
}
