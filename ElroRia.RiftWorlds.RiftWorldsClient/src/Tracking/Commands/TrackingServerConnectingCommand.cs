/*
 * Command that reports SERVER_CONNECTION_START until a connection has succeeded. When the previous
 * state was Disconnected, it also reports a reconnection start and sets IsReconnecting for the
 * connected command to clear.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Commands
{
    internal class TrackingServerConnectingCommand : Command
    {
        public override void Execute()
        {
            Log.Info(LogCategory.BI_DATA, LogVerbosity.COMPLETE, "TrackingServerConnectingCommand");
            NetworkConnectionStateModel networkStateModel = ModelRegistry.Get<NetworkConnectionStateModel>();

            // Runs on every attempt before the first connection. Three connecting attempts give
            // three START events before one END.
            if (!ModelRegistry.Get<ServerTrackingModel>().ConnectedThisSession)
            {
                ClientFunnelHelper.TrackClientFunnel("SERVER_CONNECTION_START");
            }

            if (networkStateModel.PreviousState == NetworkConnectionStates.Disconnected)
            {
                Log.Info(LogCategory.BI_DATA, LogVerbosity.COMPLETE, "Entered Connecting state from disconnected state (reconnect start?)");

                ServerTrackingModel trackingModel = ModelRegistry.Get<ServerTrackingModel>();

                // The guard keeps repeated reconnect attempts from reporting the start again until
                // a connection clears the flag.
                if (!trackingModel.IsReconnecting)
                {
                    ClientFunnelHelper.TrackClientFunnel("SERVER_RECONNECTION_START");
                    trackingModel.IsReconnecting = true;
                }
            }
        }
    }
}
