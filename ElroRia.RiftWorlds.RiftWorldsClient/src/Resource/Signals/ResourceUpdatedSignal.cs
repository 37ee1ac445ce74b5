/*
 * Declares a signal that carries a resource type, an int and a float, and adds no members.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Resource.Signals
{
    public class ResourceUpdatedSignal : Signal<ResourceTypes, int, float>
    {
    }
}
