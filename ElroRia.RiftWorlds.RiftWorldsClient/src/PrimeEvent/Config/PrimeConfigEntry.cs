/*
 * Wires the prime time and prime day feature into the registries: signals to their commands, the
 * balancing configuration service, both models, a service built over each model, and server
 * response handlers. Once activated, each base service dispatches TimestampValidationSignal with
 * itself on a recurring action and then its own maintenance signal, so the validation and
 * maintenance bindings must exist before any service is activated. SetupServicesBindings reads
 * both models back from ModelRegistry, so it must run after SetupModelBindings.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals.ErrorHandling;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Commands.Cheats;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Commands.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Commands.Validation;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Cheats;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Validation;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Config
{
    /// <summary>
    /// Prime configuration entry.
    /// Holds the defining bindings for the abstract classes.
    /// </summary>
    class PrimeConfigEntry : GameConfigEntry
    {
        /// <summary>
        /// Setups the signal bindings.
        /// </summary>
        public override void SetupSignalCommandBindings()
        {
            // Entity specific validation
            SignalRegistry<IExpirable>.Bind(new TimestampValidationSignal()
                , new TimestampValidationCommand());

            // Flow signals
            SignalRegistry.Bind(new ActivatePrimeTimeSignal(),
                new ActivatePrimeTimeCommand());

            // Parameterless signal; whatever activation data is needed is not passed through the
            // dispatch.
            SignalRegistry.Bind(new ActivatePrimeDaySignal(),
                new ActivatePrimeDayCommand());

            // Maintenance signals carry a BasePrimeService because each service's MaintainState
            // dispatches them with itself.
            SignalRegistry<BasePrimeService>.Bind(new PrimeTimeStateMaintenanceSignal()
                , new PrimeTimeStateMaintenanceCommand());

            // PrimeDayStateMaintenanceCommand may call Deactivate on the day service when the buy
            // limit is reached or the configuration is missing.
            SignalRegistry<BasePrimeService>.Bind(new PrimeDayStateMaintenanceSignal()
                , new PrimeDayStateMaintenanceCommand());

            SignalRegistry<RewardVO>.Bind(new PrimeDayRewardReceivedSignal()
                , new PrimeDayRewardReceivedCommand());

            // Bound without a command; each service's InvalidateState dispatches the deactivated
            // signal with its own prime type.
            SignalRegistry<PrimeTypes>.Bind(new PrimeActivatedSignal());
            SignalRegistry<PrimeTypes>.Bind(new PrimeDeactivatedSignal());
            // Carries the prime type and the seconds remaining, dispatched on every maintenance
            // tick by both state maintenance commands.
            SignalRegistry<PrimeTypes, float>.Bind(new PrimeTimerUpdatedSignal());
            SignalRegistry<PrimeTypes>.Bind(new PrimePopupDisplayedSignal()
                , new PrimePopupDisplayedCommand());

            // Error handling signals
            PlayerLevelUpSignal levelUpSignal = SignalRegistry<int, RewardVO>.Get<PlayerLevelUpSignal>();
            // The level-up signal is fetched from the registry instead of created here, so the
            // retry command is attached to the registry's existing instance.
            SignalRegistry<int, RewardVO>.Bind(levelUpSignal, new RetryPrimeActivationCommand());

            // Cheat signals
            SignalRegistry<PrimeDayInfoVO>.Bind(new StartPrimeDayCheatSignal()
                , new StartPrimeDayCheatCommand());
        }

        /// <summary>
        /// Setups the game configuration service bindings.
        /// </summary>
        public override void SetupConfigurationServiceBindings()
        {
            // Balancing
            ServiceRegistry.Bind(new PrimeDayConfigurationService());
        }

        /// <summary>
        /// Setups the model bindings.
        /// </summary>
        public override void SetupModelBindings()
        {
            // Registrations for all domains are done via configurations
            ModelRegistry.Bind(new PrimeTimeModel());
            // These same instances are later handed to the services, which write State on
            // activation and expiry.
            ModelRegistry.Bind(new PrimeDayModel());
        }

        /// <summary>
        /// Setups the service bindings.
        /// </summary>
        public override void SetupServicesBindings()
        {
            // Registrations for all domains are done via configurations
            PrimeTimeModel pTimeModel = ModelRegistry.Get<PrimeTimeModel>();
            // The service keeps this model by reference, so state changes it makes are visible to
            // any code reading the registered model.
            var primeTimeService = new PrimeTimeService(pTimeModel);
            ServiceRegistry.Bind(primeTimeService);

            PrimeDayModel pDayModel = ModelRegistry.Get<PrimeDayModel>();
            var primeDayService = new PrimeDayService(pDayModel);
            // Registering the day service lets the maintenance command fetch it through
            // ServiceRegistry to read its timer and to deactivate it.
            ServiceRegistry.Bind(primeDayService);
        }

        /// <summary>
        /// Setups the server command bindings.
        /// </summary>
        public override void SetupServerCommandBindings()
        {
            // ServerCommandModel is fetched here, not bound, so its binding must already exist
            // when this method runs.
            ServerCommandModel serverCommandModel = ModelRegistry.Get<ServerCommandModel>();
            // Each mapping routes a protobuf game command's server response to one response
            // command instance.
            serverCommandModel.MapServerResponseCommand(Com.Elroria.Riftworlds.Protobuf.
                GameCommands.Core_PrimeOffer, new AsyncCorePrimeTimeResponseCommand());
            serverCommandModel.MapServerResponseCommand(Com.Elroria.Riftworlds.Protobuf.
                GameCommands.AsyncPrimeDay, new AsyncPrimeDayResponseCommand());
            serverCommandModel.MapServerResponseCommand(Com.Elroria.Riftworlds.Protobuf.
                GameCommands.AsyncPrimeDayRewards, new AsyncPrimeDayRewardResponseCommand());
        }
    }
}
