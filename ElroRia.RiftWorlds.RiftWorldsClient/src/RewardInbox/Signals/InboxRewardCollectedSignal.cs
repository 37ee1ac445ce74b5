/*
 * Signal carrying a RewardVO; the inbox config binds it with no command.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals
{
    using Communication.Signals;
    using Reward.VOs;

    public class InboxRewardCollectedSignal : Signal<RewardVO>
    {
    }
}
