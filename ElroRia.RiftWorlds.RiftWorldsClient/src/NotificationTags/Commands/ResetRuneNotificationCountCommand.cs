/*
 * Zeroes every rune notification counter: one per rune set, one per rune shape, and the overall
 * Runes total. Then it broadcasts only the Runes total. Per-set and per-shape counters live at the
 * base tag plus the enum's integer value, so set value 2 is stored under Tags.RuneSets + 2.
 */
using System;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Commands
{
    class ResetRuneNotificationCountCommand : Command
    {
        public override void Execute()
        {
            NotificationTagService notificationTagService = ServiceRegistry.Get<NotificationTagService>();

            Array runeSetsEnum = Enum.GetValues(typeof(RuneSets));
            for (int i = 0; i < runeSetsEnum.Length; i++)
            {
                int runeSet = (int)runeSetsEnum.GetValue(i);
                // ResetValueForTag only zeroes tags already present, so a set that never got a
                // value stays absent and still reads as 0.
                notificationTagService.ResetValueForTag((int)Tags.RuneSets + runeSet);
            }

            Array runeTypesEnum = Enum.GetValues(typeof(RuneTypes));
            for (int i = 0; i < runeTypesEnum.Length; i++)
            {
                int runeType = (int)runeTypesEnum.GetValue(i);
                notificationTagService.ResetValueForTag((int)Tags.RuneShapes + runeType);
            }

            notificationTagService.ResetValueForTag((int)Tags.Runes);

            // The per-set and per-shape resets dispatch nothing of their own here; listeners hear
            // only the Runes tag.
            SignalRegistry<Tags, int>.Get<TagValueUpdatedSignal>().Dispatch(Tags.Runes, notificationTagService.GetValueForTag((int)Tags.Runes));
        }
    }
}
