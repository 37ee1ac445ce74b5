/*
 * Registers the initialization model and wires the signals that drive the initialization flow:
 * state updates go to InitializationStepStartedCommand, and a successful login runs
 * RunInitializationSequenceCommand.
 */
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Config
{
    /// <summary>
    /// Covers signal to command and model bindings for the Initialization State.
    /// </summary>
    class InitializationConfigEntry : GameConfigEntry
    {
        override public void SetupModelBindings()
        {
            ModelRegistry.Bind<InitializationStateModel>( new InitializationStateModel() );
        }

        override public void SetupSignalCommandBindings()
        {
            SignalRegistry<InitializationStates>.Bind(
                new UpdateInitializationStateSignal(),
                new InitializationStepStartedCommand()
            );
            // Bound without a command so other code can fetch and dispatch it through
            // SignalRegistry.Get.
            SignalRegistry.Bind( new OnInitializationSequenceCompleteSignal() );

            // Get requires LoginSuccessfulSignal to be registered before this method runs; that
            // same instance then gets the command bound to it.
            LoginSuccessfulSignal loginSuccessfulSignal = SignalRegistry.Get<LoginSuccessfulSignal>();
            SignalRegistry.Bind(loginSuccessfulSignal, new RunInitializationSequenceCommand() );
        }
    }
}
