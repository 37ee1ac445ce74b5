/*
 * Parameterless signal; the reward inbox configuration registers it with no command.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals.Server
{
    using Communication.Signals;

    class BriefRewardInboxDataReceivedSignal : Signal
    {
    }
}
