/*
 * Fetches the tracking provider from the external dependencies registry and calls its Initialize
 * method. It does nothing else and returns no result.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.External;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context.Commands
{
    internal class InitializeTrackingModuleCommand : Command
    {
        public override void Execute()
        {
            ITrackingProvider _trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();

            _trackingProvider.Initialize();
        }
    }
}
