/*
 * Parameterless trigger for the command that zeroes every rune notification counter.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Signals
{
    public class ResetRuneNotificationCountSignal : Signal
    {

    }
}
