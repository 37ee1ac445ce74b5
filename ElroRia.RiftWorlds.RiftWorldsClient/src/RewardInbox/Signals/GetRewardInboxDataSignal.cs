/*
 * Parameterless signal; the inbox config binds it to GetRewardInboxDataCommand.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals
{
    using Communication.Signals;

    public class GetRewardInboxDataSignal : Signal
    {
    }
}
