/*
 * Dispatched by the tag commands with a tag and its count as read from the service after the
 * change.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Signals
{
    public class TagValueUpdatedSignal : Signal<Tags, int>
    {

    }
}
