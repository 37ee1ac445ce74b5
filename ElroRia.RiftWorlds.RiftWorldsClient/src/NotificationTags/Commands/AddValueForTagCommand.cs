/*
 * Applies a signed change to one notification tag counter in the shared NotificationTagService,
 * then broadcasts the tag with its resulting count.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Commands
{
    class AddValueForTagCommand : Command<int, int>
    {
        public override void Execute(int tag, int value)
        {
            NotificationTagService notificationTagService = ServiceRegistry.Get<NotificationTagService>();
            notificationTagService.AddValueForTag(tag, value);

            // The count is read back after the add instead of reusing the argument, because the
            // service clamps below zero: adding -5 to a count of 3 dispatches 0.
            SignalRegistry<Tags, int>.Get<TagValueUpdatedSignal>().Dispatch((Tags)tag, notificationTagService.GetValueForTag(tag));
        }
    }
}
