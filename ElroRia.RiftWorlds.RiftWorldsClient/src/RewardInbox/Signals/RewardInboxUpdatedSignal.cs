/*
 * Parameterless signal; the inbox service dispatches it after one or more entries expire.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals
{
    using Communication.Signals;

    public class RewardInboxUpdatedSignal : Signal
    {
    }
}
