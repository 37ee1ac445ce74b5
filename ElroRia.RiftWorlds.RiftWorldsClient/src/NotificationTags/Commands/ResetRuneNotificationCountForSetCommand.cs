/*
 * Clears one rune set's notification count and subtracts it from the Runes total. It then lowers
 * each rune shape counter once for every distinct type among the given runes, and broadcasts the
 * new total.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Commands
{
    class ResetRuneNotificationCountForSetCommand : Command<int, IList<RuneVO>>
    {
        public override void Execute(int set, IList<RuneVO> runes)
        {
            // The set count is read before the reset below would turn it into 0. With a set count
            // of 4 and a total of 10, the total becomes 6.
            int resetSetAmount = ServiceRegistry.Get<NotificationTagService>().GetValueForTag((int)Tags.RuneSets + set);
            ServiceRegistry.Get<NotificationTagService>().AddValueForTag((int)Tags.Runes, -resetSetAmount);
            ServiceRegistry.Get<NotificationTagService>().ResetValueForTag((int)Tags.RuneSets + set);

            HashSet<int> uniqueTypes = new HashSet<int>();
            for (int i = 0; i < runes.Count; i++)
            {
                // HashSet.Add returns false for a repeated type, so three runes of type 1 lower
                // that shape counter by one, not three. An empty list changes no shape counter.
                if(uniqueTypes.Add(runes[i].Type))
                {
                    ServiceRegistry.Get<NotificationTagService>().AddValueForTag((int)Tags.RuneShapes + runes[i].Type, -1);
                }
            }

            SignalRegistry<Tags, int>.Get<TagValueUpdatedSignal>().Dispatch(Tags.Runes, ServiceRegistry.Get<NotificationTagService>().GetValueForTag((int)Tags.Runes));
        }
    }
}
