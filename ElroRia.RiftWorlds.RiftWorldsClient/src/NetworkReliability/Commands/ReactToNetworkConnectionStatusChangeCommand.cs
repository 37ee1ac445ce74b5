/*
 * Reacts to a change in network connection state. The change is dropped if the mapping model says
 * to ignore updates. When the state is Connected or Disconnected, it first releases every
 * interaction lock held by the network request system. It then asks the mapping model for the
 * signal that matches the connection state and the current application state, and dispatches that
 * signal if there is one.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands
{
    internal class ReactToNetworkConnectionStatusChangeCommand : Command<NetworkConnectionStates>
    {
        public override void Execute(NetworkConnectionStates connectionState)
        {
            var mappingModel = ModelRegistry.Get<NetworkConnectionStateCommandMappingModel>();
            // When updates are ignored, it logs a warning and returns before any lock is released
            // or signal is dispatched.
            if (mappingModel.IgnoreNetworkConnectionStateUpdates)
            {
                Log.Warning(LogCategory.Objects, 3, "IGNORING NETWORK STATUS CHANGES!");
                return;
            }

            // Any other state keeps the network locks in place.
            if (connectionState == NetworkConnectionStates.Connected || connectionState == NetworkConnectionStates.Disconnected)
            {
                var locker = ServiceRegistry.Get<InteractionLockService>();
                locker.RemoveAllWithOwner(LockOwners.NetworkRequestSystem);
            }

            var appStateModel = ModelRegistry.Get<ApplicationStateModel>();
            var mapping = ModelRegistry.Get<NetworkConnectionStateCommandMappingModel>();

            var dispatchSignal = mapping.GetSignal(connectionState, appStateModel);
            // A null signal means this combination of states has no reaction, so nothing is
            // dispatched.
            var shouldDispatch = (dispatchSignal != null);
            if (shouldDispatch)
            {
                dispatchSignal.Dispatch();
            }
        }
    }
}
