/*
 * Turns the server's store response into an InGameStoreVO and stores it in InGameStoreModel. It
 * then copies the store's next refresh timestamp into InGameStoreService and dispatches
 * InGameStoreDataReceivedSignal.
 */
using Com.Elroria.Riftworlds.Data.Rewards;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.DateAndTime;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Commands.Server
{
    /// <inheritdoc />
    internal class InGameStoreDataResponseCommand : AGameServerMessageCommand<GetIngameStoreResponse>
    {
        /// <inheritdoc />
        public override void HandleResponse()
        {
            var store = InGameStoreVO.CreateWithProto(MessageObject.Store);
            ModelRegistry.Get<InGameStoreModel>().InGameStore = store;

            // The service gets the timestamp after the model is replaced, and the signal goes out
            // last. Listeners therefore see both the new store and the new refresh time.
            var service = ServiceRegistry.Get<InGameStoreService>();
            service.TimestampNextRefresh = store.NextRefreshTimestamp;
            SignalRegistry.Get<InGameStoreDataReceivedSignal>().Dispatch();
        }
    }
}
