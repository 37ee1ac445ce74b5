/*
 * Command that initializes the registered Tune tracking provider with TrackingEventHelper.GNIP and
 * then logs the initialization under the BI data category.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.External;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Commands
{
    internal class InitializeTuneTrackingCommand : Command
    {
        public override void Execute()
        {
            ITuneTrackingProvider tuneTrackingProvider = ExternalDependenciesRegistry.Get<ITuneTrackingProvider>();

            // GNIP is read once here, so its value at this moment is what the provider receives.
            tuneTrackingProvider.Initialize(TrackingEventHelper.GNIP);


            Log.Info(LogCategory.BI_DATA, LogVerbosity.INTERMEDIATE, "Initialized Tune");
        }
    }
}
