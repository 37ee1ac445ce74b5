/*
 * Clears the notification count for one rune type while keeping the running total consistent, and
 * lowers the count of each distinct rune set among the given runes by one. Tag keys are formed by
 * adding the type or set id to a base tag value. The new total is then dispatched under
 * Tags.Runes.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Commands
{
    public class ResetRuneNotificationCountForTypeCommand : Command<int, IList<RuneVO>>
    {
        public override void Execute(int type, IList<RuneVO> runes)
        {
            // remove current sum of reset type from overall sum
            int currentTypeValue = ServiceRegistry.Get<Service.NotificationTagService>().GetValueForTag((int)Tags.RuneType + type);
            ServiceRegistry.Get<Service.NotificationTagService>().AddValueForTag((int)Tags.RunesTotal, -currentTypeValue);

            // reset count for type
            ServiceRegistry.Get<Service.NotificationTagService>().ResetValueForTag((int)Tags.RuneType + type);

            // remove count for each set of the given runes, once per set
            var handledSetIds = new HashSet<int>();
            for (int i = 0; i < runes.Count; i++)
            {
                // Runes with set ids 3, 3 and 7 lower set 3 and set 7 by one each, not set 3 by
                // two.
                if (handledSetIds.Add(runes[i].SetId))
                {
                    ServiceRegistry.Get<Service.NotificationTagService>().AddValueForTag((int)Tags.RuneSetId + runes[i].SetId, -1);
                }
            }

            SignalRegistry<Tags, int>.Get<Signals.TagValueUpdatedSignal>().Dispatch(Tags.Runes, ServiceRegistry.Get<Service.NotificationTagService>().GetValueForTag((int)Tags.RunesTotal));
        }
    }
}
