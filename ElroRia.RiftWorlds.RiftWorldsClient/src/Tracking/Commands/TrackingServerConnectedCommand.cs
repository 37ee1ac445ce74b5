/*
 * Command that acts only when the previous network state was Connecting. It reports the first
 * connection end per ConnectedThisSession flag, ends a pending reconnection and increments
 * ConnectionCount. IsReconnecting is set by the connecting command and cleared here, so each
 * reconnection start is paired with one end.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Commands
{
    internal class TrackingServerConnectedCommand : Command
    {
        public override void Execute()
        {
            Log.Info(LogCategory.BI_DATA, LogVerbosity.COMPLETE, "TrackingServerConnectedCommand");

            ServerTrackingModel serverTrackingModel = ModelRegistry.Get<ServerTrackingModel>();
            NetworkConnectionStateModel networkStateModel = ModelRegistry.Get<NetworkConnectionStateModel>();

            // A previous state other than Connecting leaves the model untouched and reports
            // nothing.
            if (networkStateModel.PreviousState == NetworkConnectionStates.Connecting)
            {
                // Once this flag is set, this command reports no further SERVER_CONNECTION_END
                // events.
                if (!serverTrackingModel.ConnectedThisSession)
                {
                    ClientFunnelHelper.TrackClientFunnel("SERVER_CONNECTION_END");
                    serverTrackingModel.ConnectedThisSession = true;
                }

                Log.Info(LogCategory.BI_DATA, LogVerbosity.COMPLETE, "Entered connected state from Connecting state");

                if (serverTrackingModel.IsReconnecting)
                {
                    ClientFunnelHelper.TrackClientFunnel("SERVER_RECONNECTION_END");
                    serverTrackingModel.IsReconnecting = false;
                }

                // Only transitions out of Connecting are counted, so a repeat from any other
                // previous state does not raise ConnectionCount.
                serverTrackingModel.ConnectionCount++;
            }
        }
    }
}
