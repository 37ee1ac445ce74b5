/*
 * Wires the tutorial feature into the client at startup. It binds tutorial signals to their
 * commands, registers TutorialConfigurationService, builds TutorialModel from local storage and
 * the tutorial steps provider, and maps the server's TutorialFinished reply to its response
 * command. Together these bindings form a round trip: TutorialFinishedRequestSignal sends the
 * request, and the reply runs TutorialFinishedResponseCommand, which dispatches
 * TutorialFinishedResponseSignal.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services.Externals.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals.Server;
using GameCommands = Com.Elroria.Riftworlds.Protobuf.GameCommands;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Config
{
    class TutorialConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            // This signal is bound with no command, so a dispatch reaches only the listeners added
            // to it.
            SignalRegistry<TutorialHooks>.Bind(new ExecuteTutorialHookSignal());

            SignalRegistry<TutorialGroups>.Bind(new IncrementTutorialStepSignal(),
                new IncrementTutorialStepCommand());

            SignalRegistry<TutorialGroups, int>.Bind(new SetTutorialStepSignal(),
                new SetTutorialStepCommand());

            SignalRegistry<TutorialGroups>.Bind(new FinishTutorialCheatSignal(),
                new FinishTutorialCheatCommand());

            SignalRegistry<TutorialGroups>.Bind(new TutorialStartedSignal(),
                new TrackTutorialStartCommand());

            // Step tracking is attached to the post-increment signal, so it runs for each
            // increment made through IncrementTutorialStepCommand.
            SignalRegistry<TutorialGroups>.Bind(new PostTutorialStepIncrementSignal(),
                new TrackTutorialStepCommand());

            SignalRegistry.Bind(new DropHeroTutorialHelperSignal(), new DropHeroTutorialHelperCommand());

            OnInitializationSequenceCompleteSignal signal = SignalRegistry.Get<OnInitializationSequenceCompleteSignal>();
            // When initialization completes, this listener turns on tutorial processing. The same
            // signal instance is then bound to CheckTutorialFinishedCommand, which dispatches
            // TutorialFinishedRequestSignal if the model reports the initial tutorial finished but
            // the player's flag is not set.
            signal.AddListener(() =>
            {
                var tutorialModel = ModelRegistry.Get<TutorialModel>();
                tutorialModel.AllowTutorialProcessing = true;
            });
            SignalRegistry.Bind(signal, new CheckTutorialFinishedCommand());

            SignalRegistry.Bind(new TutorialFinishedRequestSignal(),
                new TutorialFinishedRequestCommand());
            
            SignalRegistry.Bind(new StartNextTutorialBattleSignal(),
                new StartNextTutorialBattleCommand());

            // This signal is bound without a command; code that must react to the server's
            // confirmation listens to it.
            SignalRegistry.Bind(new TutorialFinishedResponseSignal());
        }

        public override void SetupConfigurationServiceBindings()
        {
            ServiceRegistry.Bind<TutorialConfigurationService>(new TutorialConfigurationService());
        }

        public override void SetupModelBindings()
        {
            // Both dependencies come from ExternalDependenciesRegistry, so they must be bound
            // there before this method runs.
            ILocalKeyValueStorageProvider localStorage = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            ITutorialStepsProvider tutorialStepsProvider = ExternalDependenciesRegistry.Get<ITutorialStepsProvider>();
            TutorialModel tutorialModel = new TutorialModel(localStorage, tutorialStepsProvider);
            
            ModelRegistry.Bind<TutorialModel>(tutorialModel);
        }

        public override void SetupServerCommandBindings()
        {
            ServerCommandModel serverCommandModel = ModelRegistry.Get<ServerCommandModel>();
            serverCommandModel.MapServerResponseCommand(GameCommands.TutorialFinished, new TutorialFinishedResponseCommand());
        }
    }
}
