/*
 * Carries a rune set number and that set's runes to ResetRuneNotificationCountForSetCommand, which
 * clears the set's counts.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Signals
{
    public class ResetRuneNotificationCountForSetSignal : Signal<int, IList<RuneVO>>
    {

    }
}
