/*
 * Signal carrying an int; the inbox config binds it to CollectInboxRewardCommand.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals
{
    using Communication.Signals;

    public class CollectInboxRewardSignal : Signal<int>
    {
    }
}
