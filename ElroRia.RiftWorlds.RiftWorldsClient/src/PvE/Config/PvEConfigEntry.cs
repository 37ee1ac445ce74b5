/*
 * Wires the PvE feature into the shared registries through the GameConfigEntry setup hooks:
 * signals and their commands, a progress service, two models, handlers for three server responses,
 * a handler for progress deltas and an error mapping for starting a battle. Several hooks fetch
 * objects that this class never binds, such as SystemUpdateSignal, PvEWorldsService,
 * ServerCommandModel, EntitiesUpdateModel and CommandErrorPostActionModel, so those must be
 * registered before these hooks run. SetupNetworkErrorBindings also fetches
 * StartPvEBattleErrorSignal, which only SetupSignalCommandBindings binds here, so signal bindings
 * have to come first.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Model;

using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;

using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Delta;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server.Battle;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server.ErrorHandling;

using ElroRia.RiftWorlds.RiftWorldsClient.Time.Signals;

using Com.Elroria.Riftworlds.Protobuf;

using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Delta;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Energy;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Server.Battle;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Server.ErrorHandling;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Config
{
    class PvEConfigEntry : GameConfigEntry
    {
        /* -------------------------------- */

        public override void SetupSignalCommandBindings()
        {
            //Server signal flow
            SignalRegistry.Bind(new PvEProgressDataRequestSignal(), new PvEProgressDataRequestCommand());
            // These two signals are bound with no command here, so they are only registered for
            // other code to raise or listen to.
            SignalRegistry.Bind(new PvEProgressDataReceivedSignal());
            SignalRegistry.Bind(new PvEProgressUpdatedSignal());

            //Update of energy
            SignalRegistry.Bind(SignalRegistry.Get<SystemUpdateSignal>(), new PvEEnergyUpdateCommand());

            //battle data
            SignalRegistry<int>.Bind(new SetPvEBattleTeamIdSignal(), new SetPvEBattleTeamIdCommand());
            // Signals that carry values go through a generic SignalRegistry whose type arguments
            // match them: one IPvEBattleEntity here, two ints for the start request and a long and
            // an int for the finish request.
            SignalRegistry<IPvEBattleEntity>.Bind(new SetPvEBattleSignal(), new SetPvEBattleCommand());

            //Battle flow
            SignalRegistry.Bind(new QuitPvEBattleSignal(), new QuitPvEBattleCommand());
            SignalRegistry<int, int>.Bind(new StartPvEBattleRequestSignal(), new StartPvEBattleRequestCommand());
            // Unlike the request signal above, the success signal is bound without a command.
            SignalRegistry.Bind(new StartPvEBattleRequestSucceededSignal());
            SignalRegistry<long, int>.Bind(new FinishPvEBattleRequestSignal(), new FinishPvEBattleRequestCommand());

            //InGame Battle flow
            SignalRegistry.Bind(new StartNextPvEBattleSignal(), new StartNextPvEBattleCommand());
            SignalRegistry.Bind(new RestartPvEBattleSignal(), new RestartPvEBattleCommand());

            // The int-carrying StartPvEBattleSignal and the argument-free internal variant are
            // bound to separate commands.
            SignalRegistry<int>.Bind(new StartPvEBattleSignal(), new StartPvEBattleCommand());
            SignalRegistry.Bind(new StartPvEBattleInternalSignal(), new StartPvEBattleInternalCommand());

            //Error Handling
            SignalRegistry.Bind(new StartPvEBattleErrorSignal(), new StartPvEBattleErrorCommand());
        }

        /// <summary>
        /// Both dependencies are fetched from registries filled elsewhere, so PvEWorldsService and
        /// ILocalKeyValueStorageProvider must already be bound when this runs.
        /// </summary>
        public override void SetupServicesBindings()
        {
            ILocalKeyValueStorageProvider localKeyValueStorageProvider =
                ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            PvEWorldsService pvEWorldsService = 
                ServiceRegistry.Get<PvEWorldsService>();

            // The progress service gets both fetched dependencies through its constructor.
            ServiceRegistry.Bind(new PvEProgressService(pvEWorldsService, localKeyValueStorageProvider));
        }

        public override void SetupModelBindings()
        {
            // Each model is bound as a fresh instance under its own type; PvEProgressModel starts
            // with a null PvEProgressVO until something sets it.
            ModelRegistry.Bind<PvEProgressModel>(new PvEProgressModel());
            ModelRegistry.Bind<PvEBattleModel>(new PvEBattleModel());
        }

        /// <summary>
        /// Maps each PvE GameCommands value to the command that handles its server response.
        /// </summary>
        public override void SetupServerCommandBindings()
        {
            ServerCommandModel serverCommandModel = ModelRegistry.Get<ServerCommandModel>();
            //PvE
            serverCommandModel.MapServerResponseCommand(GameCommands.GetPvEProgressData, new PvEProgressDataResponseCommand());
            serverCommandModel.MapServerResponseCommand(GameCommands.StartPvEBattle, new StartPvEBattleResponseCommand());
            serverCommandModel.MapServerResponseCommand(GameCommands.FinishPvEBattle, new FinishPvEBattleResponseCommand());

            // Only FinishPvEBattle gets the auto-retry flag; a failed StartPvEBattle goes through
            // the error mapping in SetupNetworkErrorBindings instead.
            serverCommandModel.SetRequestAutoRetryFlag(GameCommands.FinishPvEBattle, true);
        }

        public override void SetupEntityUpdateBindings()
        {
            EntitiesUpdateModel entitiesUpdateModel = ModelRegistry.Get<EntitiesUpdateModel>();
            // Progress deltas of type ProgressDelta are routed to UpdateProgressEntitiesCommand.
            entitiesUpdateModel.MapEntityUpdateCommand(DeltaUpdateTypes.ProgressDelta, new UpdateProgressEntitiesCommand());
        }

        public override void SetupNetworkErrorBindings()
        {
            CommandErrorPostActionModel commandErrorPostActionModel = 
                ModelRegistry.Get<CommandErrorPostActionModel>();
            // The signal is fetched rather than created, so this maps StartPvEBattle errors to the
            // instance bound in SetupSignalCommandBindings.
            commandErrorPostActionModel.AddMapping(GameCommands.StartPvEBattle, 
                SignalRegistry.Get<StartPvEBattleErrorSignal>());
        }
        /* -------------------------------- */
    }
}
