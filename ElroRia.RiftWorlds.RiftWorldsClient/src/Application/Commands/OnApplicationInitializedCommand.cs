/*
 * Runs when OnInitializationSequenceCompleteSignal fires, as bound in ApplicationConfigEntry. It
 * fetches the UpdateInitializationStateSignal registered for InitializationStates and dispatches
 * Completed to its listeners.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Application.Commands
{
    internal class OnApplicationInitializedCommand : Command
    {
        public override void Execute()
        {
            //Tell everyone that the initialization has successfully finished
            var signal = SignalRegistry<InitializationStates>.Get<UpdateInitializationStateSignal>();
            signal.Dispatch(InitializationStates.Completed);
        }        
    }
}
