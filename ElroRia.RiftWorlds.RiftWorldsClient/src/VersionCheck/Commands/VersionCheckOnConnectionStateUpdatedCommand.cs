/*
 * Starts the version check when a connection is made during startup. Only the Connected state is
 * handled, and only when the application model is in Initialization and its previous state was
 * Offline. In that case it re-dispatches the Initialization application state and then dispatches
 * CheckVersionSignal.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Commands
{
    /// <summary>
    /// Starts version check command sequence by dispatching CheckVersionSignal<br />
    /// *starts in initialization loading scene only
    /// </summary>
    internal class VersionCheckOnConnectionStateUpdatedCommand : Command<NetworkConnectionStates>
    {
        public override void Execute(NetworkConnectionStates connectionState)
        {
            var applicationStateModel = ModelRegistry.Get<ApplicationStateModel>();

            // Every state other than Connected falls through with no action.
            switch (connectionState)
            {
                case NetworkConnectionStates.Connected:
                    // Requiring Offline as the previous state limits this to the first connection
                    // during initialization, and any other combination of states does nothing
                    // here.
                    if (applicationStateModel.ApplicationState == ApplicationStates.Initialization && 
                        applicationStateModel.PrevApplicationState == ApplicationStates.Offline)
                    {
                        Log.Info(LogCategory.ApplicationFlow, 3, "!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! " + GetType().Name);
                        var updateApplicationStateSignal = SignalRegistry<ApplicationStates>.Get<UpdateApplicationStateSignal>();
                        // The state update is dispatched before CheckVersionSignal.
                        updateApplicationStateSignal.Dispatch(ApplicationStates.Initialization);
                        
                        var signal = SignalRegistry.Get<CheckVersionSignal>();
                        signal.Dispatch();
                    }
                    break;
            }
        }
    }
}
