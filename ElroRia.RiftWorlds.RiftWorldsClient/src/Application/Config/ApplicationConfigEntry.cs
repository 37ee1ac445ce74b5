/*
 * Registers the application module's model and its signal wiring. SetupModelBindings puts one
 * ApplicationStateModel into the model registry. SetupSignalCommandBindings binds new state,
 * cheat, pause and reset signals, some of them with commands. It also attaches commands to two
 * signals that already exist in the registry.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server.Battle;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Application.Config
{
    internal class ApplicationConfigEntry : GameConfigEntry
    {
        public override void SetupModelBindings()
        {
            ModelRegistry.Bind<ApplicationStateModel>(new ApplicationStateModel());
        }

        public override void SetupSignalCommandBindings()
        {
            SignalRegistry<ApplicationStates>.Bind(new UpdateApplicationStateCheatSignal(), new UpdateApplicationStateCheatCommand());
            // Bound without a command; UpdateApplicationStateCommand dispatches it after storing
            // the state.
            SignalRegistry<ApplicationStates>.Bind(new ApplicationStateUpdatedSignal());

            //Application Pause signal tho change persistent state amongs scenes
            SignalRegistry<bool>.Bind(new ApplicationPauseStateSignal());

            SignalRegistry<ApplicationStates>.Bind(new UpdateApplicationStateSignal(), new UpdateApplicationStateCommand());

            // Fetched rather than created, so the command is attached to the instance other code
            // dispatches; that signal has to be registered before this runs.
            var onApplicationInitializedSignal = SignalRegistry.Get<OnInitializationSequenceCompleteSignal>();
            SignalRegistry.Bind(onApplicationInitializedSignal, new OnApplicationInitializedCommand());

            var onBattleStartedSignal = SignalRegistry.Get<StartPvEBattleRequestSucceededSignal>();
            SignalRegistry.Bind(onBattleStartedSignal, new OnBattleStartedCommand());
            
            // The bool reaches ResetApplicationCommand, where true opens the init screen after
            // every model is reset.
            SignalRegistry<bool>.Bind(new ResetApplicationSignal(), new ResetApplicationCommand());
        }
    }
}
