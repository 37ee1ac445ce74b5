/*
 * Wires the in-game store into the client's registries. Request signals are bound to commands,
 * while completion and update signals are bound bare so listeners can subscribe. Server responses
 * and delta updates are mapped to commands by their protobuf command or delta type. Setup order
 * matters: the services step reads the configuration service that the configuration step binds.
 * The server and entity steps fetch ServerCommandModel and EntitiesUpdateModel from ModelRegistry,
 * so those models must already be bound when they run.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Commands.Delta;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Config
{
    internal class InGameStoreConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            // Server Signals
            SignalRegistry.Bind(new InGameStoreDataRequestSignal(), new InGameStoreDataRequestCommand());
            // Bound without a command, so dispatching it only notifies listeners; the same holds
            // for the other bare bindings below.
            SignalRegistry.Bind(new InGameStoreDataReceivedSignal());

            // The generic registry variant matches the signal's payload types, here a single int
            // that reaches BuyInGameStoreItemRequestCommand.
            SignalRegistry<int>.Bind(new BuyInGameStoreItemRequestSignal(), new BuyInGameStoreItemRequestCommand());
            // Completion carries an int and a RewardVO, so it is bound through the two-argument
            // registry.
            SignalRegistry<int, RewardVO>.Bind(new BuyInGameStoreItemCompleteSignal());

            SignalRegistry<int>.Bind(new UnlockInGameStoreSlotRequestSignal(), new UnlockInGameStoreSlotRequestCommand());
            SignalRegistry<int>.Bind(new UnlockInGameStoreSlotCompleteSignal());

            SignalRegistry.Bind(new RefreshInGameStoreRequestSignal(), new RefreshInGameStoreRequestCommand());
            SignalRegistry.Bind(new RefreshInGameStoreCompleteSignal());

            // Model Signals
            SignalRegistry.Bind(new InGameStoreModelUpdatedSignal(), new UpdateInGameStoreEntitiesCommand());

            // InGameStoreService dispatches this with its handler's remaining seconds, both from
            // the handler's periodic callback and when the refresh time expires.
            SignalRegistry<float>.Bind(new OnTimeTillNewInGameStoreItemsAvailableUpdatedSignal());

            // Notifications
            SignalRegistry.Bind(new PresentNewInGameItemsAvailableToastSignal(), new PresentNewInGameItemsAvailableToastCommand());
            // InGameStoreService dispatches this when its next-refresh timestamp expires.
            SignalRegistry.Bind(new ShowNewInGameStoreItemsAvailableNotificationSignal(), new ShowNewInGameItemsAvailableNotificationCommand());
        }

        public override void SetupConfigurationServiceBindings()
        {
            ServiceRegistry.Bind(new InGameStoreConfigurationService());
        }

        public override void SetupModelBindings()
        {
            ModelRegistry.Bind<InGameStoreModel>(new InGameStoreModel());
        }

        public override void SetupServicesBindings()
        {
            InGameStoreConfigurationService configuration = ServiceRegistry.Get<InGameStoreConfigurationService>();
            // Must run after SetupConfigurationServiceBindings, since the service keeps the
            // configuration service it is constructed with and reads the slot list from it.
            ServiceRegistry.Bind(new InGameStoreService(configuration));
        }

        public override void SetupServerCommandBindings()
        {
            ServerCommandModel serverCommandModel = ModelRegistry.Get<ServerCommandModel>();
            // Each response command runs when the server answers the matching GameCommands value,
            // one mapping per request signal bound above.
            serverCommandModel.MapServerResponseCommand(Com.Elroria.Riftworlds.Protobuf.GameCommands.GetIngameStore, new InGameStoreDataResponseCommand());
            serverCommandModel.MapServerResponseCommand(Com.Elroria.Riftworlds.Protobuf.GameCommands.BuyIngameStoreItem, new BuyInGameStoreItemResponseCommand());
            serverCommandModel.MapServerResponseCommand(Com.Elroria.Riftworlds.Protobuf.GameCommands.UnlockIngameStoreSlot, new UnlockInGameStoreSlotResponseCommand());
            serverCommandModel.MapServerResponseCommand(Com.Elroria.Riftworlds.Protobuf.GameCommands.RefreshIngameStore, new RefreshInGameStoreResponseCommand());
        }

        public override void SetupEntityUpdateBindings()
        {
            EntitiesUpdateModel entitiesUpdateModel = ModelRegistry.Get<EntitiesUpdateModel>();
            // Store deltas go to their own command, separate from the full-store response handled
            // above.
            entitiesUpdateModel.MapEntityUpdateCommand(Com.Elroria.Riftworlds.Protobuf.DeltaUpdateTypes.IngameStoreDelta, new DeltaUpdateInGameStoreEntitiesCommand());
        }
    }
}
