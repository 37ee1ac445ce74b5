/*
 * Wires the chest feature into the client's registries. It binds signals to the commands they
 * trigger, registers the chest configuration and chest services, builds one ChestModel, and routes
 * server responses and chest delta updates to their handlers. Client signals start actions,
 * request signals drive server calls, and the results come back through the mapped response and
 * entity update commands. SetupModelBindings reads ChestConfigurationService from ServiceRegistry,
 * so it relies on SetupConfigurationServiceBindings having bound that service first.
 */
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands.Delta;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Internal;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Config
{
    class ChestSystemConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings ()
        {
            //Client First
            SignalRegistry.Bind(new GetChestInventoryDataSignal (), new GetChestInventoryDataCommand ());
            // The generic arguments of SignalRegistry fix the payload types the signal carries,
            // here a single int.
            SignalRegistry<int>.Bind(new CollectChestSignal (), new CollectChestCommand ());
            SignalRegistry.Bind(new CollectFreeChestSignal (), new CollectFreeChestCommand ());
            SignalRegistry.Bind(new CollectCrownChestSignal (), new CollectCrownChestCommand ());
            SignalRegistry<int, int>.Bind(new CollectChestWithHardCurrencySignal (), new CollectChestWithHardCurrencyCommand ());
            SignalRegistry<int>.Bind(new UnlockChestSignal (), new UnlockChestCommand ());
            // Bound with no command, unlike the signals above, so no command is paired with it
            // here.
            SignalRegistry<ChestInventory>.Bind(new ChestInventoryUpdatedSignal ());
            SignalRegistry<RewardVO>.Bind(new ChestCollectedSignal (), new ChestCollectedCommand ());
            SignalRegistry<FreeChestInventory>.Bind(new FreeChestInventoryUpdatedSignal ());
            SignalRegistry<CrownChestInventory>.Bind(new CrownChestInventoryUpdatedSignal ());
            SignalRegistry<int>.Bind(new ShowChestUnlockPopupSignal(), new ShowChestUnlockPopupCommand());

            //Delta
            OnChestModelUpdatedSignal onChestModelUpdatedSignal = new OnChestModelUpdatedSignal();
            SignalRegistry.Bind(onChestModelUpdatedSignal, new UpdateChestInventoryCommand());
            SignalRegistry.Bind(onChestModelUpdatedSignal, new UpdateFreeChestInventoryCommand());
            SignalRegistry.Bind(onChestModelUpdatedSignal, new UpdateCrownChestInventoryCommand());


            //Server
            SignalRegistry.Bind(new GetChestInventoryDataRequestSignal(), new GetChestInventoryDataRequestCommand());
            SignalRegistry<int>.Bind(new UnlockChestRequestSignal(), new UnlockChestRequestCommand());
            // The four generic arguments fix the payload's order: a ChestTypes value, a nullable
            // int, a bool and an int.
            SignalRegistry<Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.ChestTypes, int?, bool, int>.Bind(new CollectChestRequestSignal (), new CollectChestRequestCommand ());
        }

        public override void SetupConfigurationServiceBindings ()
        {
            ServiceRegistry.Bind(new ChestConfigurationService ());
        }

        public override void SetupModelBindings ()
        {
            // Read from ServiceRegistry, so the configuration service bound in
            // SetupConfigurationServiceBindings must already be present.
            var configService = ServiceRegistry.Get<ChestConfigurationService>();

            // The slot counts and the crown point threshold are read once here and passed into the
            // inventory constructors, where they become the inventories' capacities and threshold.
            ModelRegistry.Bind<ChestModel>(new ChestModel (
                configService.GetChestSlotAmount(),
                configService.GetFreeChestSlotAmount (),
                configService.GetRequiredCrownPoints ()));
        }

        public override void SetupServicesBindings ()
        {
            ServiceRegistry.Bind(new ChestService ());
        }

        public override void SetupServerCommandBindings ()
        {
            ServerCommandModel serverCommandModel = ModelRegistry.Get<ServerCommandModel>();

            // Each game command id arriving from the server is routed to its response command;
            // these three ids pair with the three request commands bound above.
            serverCommandModel.MapServerResponseCommand(Com.Elroria.Riftworlds.Protobuf.GameCommands.CollectChest, new CollectChestResponseCommand());
            serverCommandModel.MapServerResponseCommand(Com.Elroria.Riftworlds.Protobuf.GameCommands.UnlockChest, new UnlockChestResponseCommand());
            serverCommandModel.MapServerResponseCommand(Com.Elroria.Riftworlds.Protobuf.GameCommands.GetChestInventoryData, new  GetChestInventoryDataResponseCommand());
        }

        override public void SetupEntityUpdateBindings ()
        {
            EntitiesUpdateModel entityUpdateModel = ModelRegistry.Get<EntitiesUpdateModel>();
            // ChestDelta updates from the server are handed to UpdateChestEntitiesCommand.
            entityUpdateModel.MapEntityUpdateCommand(Com.Elroria.Riftworlds.Protobuf.DeltaUpdateTypes.ChestDelta, new UpdateChestEntitiesCommand ());
        }
    }

}
