/*
 * Command that gives the registered Nanigans provider TrackingEventHelper.GNIP as its user id and
 * then tracks an app launch, with the id set before the launch call.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.External;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Commands
{
    internal class InitializeNanigansTrackingCommand : Command
    {
        public override void Execute()
        {
            INanigansProvider nanigansProvider = ExternalDependenciesRegistry.Get<INanigansProvider>();

            nanigansProvider.SetUserId(TrackingEventHelper.GNIP);
            nanigansProvider.TrackAppLaunch();
        }
    }
}
