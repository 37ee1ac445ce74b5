/*
 * Handles the refresh response without reading the response message. It copies the next refresh
 * timestamp from the store already held in InGameStoreModel into InGameStoreService, then
 * dispatches RefreshInGameStoreCompleteSignal.
 */
using Com.Elroria.Riftworlds.Data.Rewards;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Commands.Server
{
    /// <inheritdoc />
    internal class RefreshInGameStoreResponseCommand : AGameServerMessageCommand<RefreshIngameStoreResponse>
    {
        /// <inheritdoc />
        public override void HandleResponse()
        {
            var model = ModelRegistry.Get<InGameStoreModel>();
            var service = ServiceRegistry.Get<InGameStoreService>();
            // model.InGameStore must be non-null here, because the timestamp comes from the
            // model's store and not from MessageObject.
            service.TimestampNextRefresh = model.InGameStore.NextRefreshTimestamp;
            var signal = SignalRegistry.Get<RefreshInGameStoreCompleteSignal>();
            signal.Dispatch();
        }
    }
}
