/*
 * Handles the start of an initialization step. It logs the new step, reports the shared model's
 * previous state to the funnel tracker with true, stores the new step, then reports it with false.
 * The order matters: tracking before the assignment is what gives the old state the true call.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Commands
{
    internal class InitializationStepStartedCommand : Command<InitializationStates>
    {
        public override void Execute(InitializationStates currentStep)
        {  
            Log.Info(LogCategory.Startup, 3, "Current Init Step is: " + currentStep);
            var model = ModelRegistry.Get<InitializationStateModel>();
            ClientFunnelHelper.TrackInitSequenceState(model.CurrentState, true);
            model.CurrentState = currentStep;
            ClientFunnelHelper.TrackInitSequenceState(model.CurrentState, false);
        }
    }
}
