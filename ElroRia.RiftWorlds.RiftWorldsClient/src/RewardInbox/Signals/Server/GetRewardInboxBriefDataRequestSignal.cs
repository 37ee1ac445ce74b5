/*
 * Parameterless signal; the inbox config binds it to GetRewardInboxBriefRequestCommand.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals.Server
{
    using Communication.Signals;

    class GetRewardInboxBriefDataRequestSignal : Signal
    {
    }
}
