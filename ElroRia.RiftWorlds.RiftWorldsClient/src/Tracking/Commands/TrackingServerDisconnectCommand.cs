/*
 * Command that only logs, and only when the previous network state was Connected. It sends no
 * funnel events and changes no tracking model state, so reconnection tracking begins in the
 * connecting command.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Commands
{
    internal class TrackingServerDisconnectCommand : Command
    {
        public override void Execute()
        {
            Log.Info(LogCategory.BI_DATA, LogVerbosity.COMPLETE, "TrackingServerDisconnectCommand");
            NetworkConnectionStateModel networkStateModel = ModelRegistry.Get<NetworkConnectionStateModel>();

            if (networkStateModel.PreviousState == NetworkConnectionStates.Connected)
            {
                Log.Info(LogCategory.BI_DATA, LogVerbosity.COMPLETE, "Entered disconnect state from connected state");
            }
        }
    }
}
