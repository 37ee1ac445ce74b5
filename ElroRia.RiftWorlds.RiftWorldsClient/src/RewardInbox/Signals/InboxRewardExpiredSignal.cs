/*
 * Signal carrying an inbox entry; the inbox service dispatches it once the entry's expiry passes.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals
{
    using Communication.Signals;
    using VOs;

    class InboxRewardExpiredSignal : Signal<RewardInboxEntryVO>
    {
    }
}
