/*
 * Carries a tag number and a signed change to AddValueForTagCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Signals
{
    class AddValueForTagSignal : Signal<int, int>
    {

    }
}
