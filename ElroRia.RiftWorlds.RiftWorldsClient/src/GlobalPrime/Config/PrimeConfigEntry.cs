/*
 * This entry wires prime time and prime day into the game's registries. Signals are bound to the
 * commands they trigger, both models are registered, a service is built on each model, and server
 * responses are mapped to handler commands. Services are built from models fetched back out of the
 * model registry, so the model bindings must exist before the service bindings run. The
 * maintenance signals carry the service itself as their payload, which lets the shared base
 * command reach the display timer of whichever prime is ticking.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Config;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Commands.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Commands.Validation;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Validation;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals.ErrorHandling;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;


namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Config
{
    public class PrimeConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            // Both the display timers and the services dispatch this signal with themselves as
            // payload, so one command handles expiry for each of them.
            SignalRegistry<IExpirable>.Bind(new TimestampValidationSignal(), new TimestampValidationCommand());

            SignalRegistry.Bind(new ActivatePrimeTimeSignal(), new ActivatePrimeTimeCommand());
            SignalRegistry.Bind(new ActivatePrimeDaySignal(), new ActivatePrimeDayCommand());

            // Each maintenance signal gets its own command, because the prime day command also
            // checks the buy limit.
            SignalRegistry<BasePrimeService>.Bind(new PrimeTimeStateMaintenanceSignal(), new PrimeTimeStateMaintenanceCommand());
            SignalRegistry<BasePrimeService>.Bind(new PrimeDayStateMaintenanceSignal(), new PrimeDayStateMaintenanceCommand());

            SignalRegistry<RewardVO>.Bind(new PrimeDayRewardReceivedSignal(), new PrimeDayRewardReceivedCommand());

            // These signals are bound with no command, so dispatching them only reaches whatever
            // listeners subscribe to them.
            SignalRegistry<PrimeTypes>.Bind(new PrimeActivatedSignal());
            SignalRegistry<PrimeTypes>.Bind(new PrimeDeactivatedSignal());
            SignalRegistry<PrimeTypes, float>.Bind(new PrimeTimerUpdatedSignal());
            SignalRegistry<PrimeTypes>.Bind(new PrimePopupDisplayedSignal(), new PrimePopupDisplayedCommand());

            // The level-up signal is fetched from the registry rather than created here, and a
            // second command is attached to it, so every level-up retries prime activation.
            PlayerLevelUpSignal levelUpSignal = SignalRegistry<int, RewardVO>.Get<PlayerLevelUpSignal>();
            SignalRegistry<int, RewardVO>.Bind(levelUpSignal, new RetryPrimeActivationCommand());
        }

        public override void SetupModelBindings()
        {
            ModelRegistry.Bind<PrimeTimeModel>(new PrimeTimeModel());
            ModelRegistry.Bind<PrimeDayModel>(new PrimeDayModel());
        }

        /// <summary>
        /// Each service receives the same model instance that the registry holds, so state the
        /// service writes is seen by anything that reads the model.
        /// </summary>
        public override void SetupServicesBindings()
        {
            PrimeTimeModel primeTimeModel = ModelRegistry.Get<PrimeTimeModel>();
            PrimeTimeService primeTimeService = new PrimeTimeService(primeTimeModel);
            Communication.ServiceRegistry.Bind<PrimeTimeService>(primeTimeService);

            PrimeDayModel primeDayModel = ModelRegistry.Get<PrimeDayModel>();
            PrimeDayService primeDayService = new PrimeDayService(primeDayModel);
            Communication.ServiceRegistry.Bind<PrimeDayService>(primeDayService);
        }

        /// <summary>
        /// The server command model is fetched, not created, so it must be bound before this runs.
        /// </summary>
        public override void SetupServerCommandBindings()
        {
            ServerCommandModel model = ModelRegistry.Get<ServerCommandModel>();
            model.MapServerCommand(GameCommands.Core_PrimeOffer, new AsyncCorePrimeTimeResponseCommand());
            model.MapServerCommand(GameCommands.AsyncPrimeDay, new AsyncPrimeDayResponseCommand());
            model.MapServerCommand(GameCommands.AsyncPrimeDayRewards, new AsyncPrimeDayRewardResponseCommand());
        }
    }
}
