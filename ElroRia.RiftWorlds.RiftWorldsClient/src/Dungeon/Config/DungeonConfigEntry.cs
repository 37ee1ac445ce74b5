/*
 * Wires the dungeon feature into the client registries. It binds the request, reload and error
 * signals with their commands, the progress model, the server response handler and the error-code
 * mapping. The error mapping fetches DungeonInvalidErrorSignal, so this entry relies on its signal
 * step running before its network error step.
 */
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Commands.ErrorHandling;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Signals.ErrorHandling;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Config
{
    class DungeonConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            var dungeonProgressDataRequestSignal = new DungeonProgressDataRequestSignal();
            SignalRegistry.Bind(dungeonProgressDataRequestSignal, new DungeonProgressDataRequestCommand());
            // Bound without a command, so dispatching it only notifies listeners;
            // DungeonDataResponseCommand dispatches it.
            SignalRegistry.Bind(new DungeonStateUpdatedSignal());

            var dungeonInvalidErrorSignal = new DungeonInvalidErrorSignal();
            SignalRegistry.Bind(dungeonInvalidErrorSignal, new DungeonInvalidErrorCommand());

            var reloadDungeonSignal = new ReloadDungeonSignal();
            // Must be bound because DungeonInvalidErrorCommand and DungeonProgressModel.OnExpired
            // both fetch ReloadDungeonSignal from SignalRegistry.
            SignalRegistry.Bind(reloadDungeonSignal, new ReloadDungeonCommand());
        }

        public override void SetupModelBindings()
        {
            ModelRegistry.Bind<DungeonProgressModel>(new DungeonProgressModel());
        }

        public override void SetupServerCommandBindings()
        {
            ServerCommandModel serverCommandMapping = ModelRegistry.Get<ServerCommandModel>();
            serverCommandMapping.MapServerResponseCommand(GameCommands.GetDailyDungeonProgressData, new DungeonDataResponseCommand());
        }

        public override void SetupNetworkErrorBindings()
        {
            ErrorPostActionModel errorAct = ModelRegistry.Get<ErrorPostActionModel>();
            // Maps the server error InvalidDailyDungeon to the signal bound above to
            // DungeonInvalidErrorCommand.
            errorAct.AddMapping(ErrorCodes.InvalidDailyDungeon, SignalRegistry.Get<DungeonInvalidErrorSignal>());
        }
    }
}
