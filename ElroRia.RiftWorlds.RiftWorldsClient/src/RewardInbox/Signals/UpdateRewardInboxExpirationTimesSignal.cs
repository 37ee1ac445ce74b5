/*
 * Parameterless signal, dispatched at the end of each non-empty inbox expiry pass.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals
{
    using Communication.Signals;

    public class UpdateRewardInboxExpirationTimesSignal : Signal
    {
    }
}
