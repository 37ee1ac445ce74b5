/*
 * Sends the assets-loading-speed tracking event through ThreadDispatcherService so that it runs on
 * the main thread. Execute only builds the delegate and hands it over; it does not call the
 * tracking helper directly.
 */
#region Using Clauses

using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking;

#endregion

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    class TrackAssetsLoadingSpeedCommand : Command
    {
        #region Public Members
        public override void Execute()
        {
            ThreadDispatcherService dispatchService = ServiceRegistry.Get<ThreadDispatcherService>();
            ThreadDispatcherDelegate dispatcher = delegate
            {
                TrackingEventHelper.TrackAssetsLoadingSpeed();
            };

            dispatchService.DispatchOnMainThread(dispatcher);
        }
        #endregion
    }
}
