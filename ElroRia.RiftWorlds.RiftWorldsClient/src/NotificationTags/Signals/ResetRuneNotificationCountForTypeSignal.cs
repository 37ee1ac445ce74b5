/*
 * Signal carrying a rune type and a list of runes, matching
 * ResetRuneNotificationCountForTypeCommand's parameters.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Signals
{
    public class ResetRuneNotificationCountForTypeSignal : Signal<int, IList<RuneVO>>
    {
    }
}
