/*
 * Records a new network connection state and announces it. It logs the new state and the current
 * application state, stores the value in NetworkConnectionStateModel, then dispatches
 * NetworkConnectionStateUpdatedSignal. Because the model is written before the dispatch, listeners
 * that read the model see the new ConnectionState and the replaced value in PreviousState.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands
{
    internal class UpdateNetworkConnectionStateCommand : Command<NetworkConnectionStates>
    {
        public override void Execute(NetworkConnectionStates state)
        {
            Log.Info(LogCategory.Network, 2, "Network state updated: " + state);
            // The application state model is read here only so its state can be logged.
            ApplicationStateModel model = ModelRegistry.Get<ApplicationStateModel>();
            Log.Info(LogCategory.Network, 2, "Application state is: " + model.ApplicationState);
            ModelRegistry.Get<NetworkConnectionStateModel>().ConnectionState = state;
            var dispatcher = SignalRegistry<NetworkConnectionStates>.Get<NetworkConnectionStateUpdatedSignal>();
            // Reads the value back from the model instead of using state; the two are equal
            // because the setter stores the value unchanged.
            dispatcher.Dispatch(ModelRegistry.Get<NetworkConnectionStateModel>().ConnectionState);
        }
    }
}
