/*
 * Parameterless signal; the inbox config binds it to GetRewardInboxDataRequestCommand.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals.Server
{
    using Communication.Signals;

    class GetRewardInboxDataRequestSignal : Signal
    {
    }
}
