/*
 * Registers ResourceService and a ResourceUpdatedSignal that carries a resource type, an int and a
 * float. The signal is bound with no command in this entry.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Resource.Config
{
    internal class ResourceConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            SignalRegistry<ResourceTypes, int, float>.Bind(new ResourceUpdatedSignal());
        }

        public override void SetupServicesBindings()
        {
            ServiceRegistry.Bind(new ResourceService());
        }
    }
}
