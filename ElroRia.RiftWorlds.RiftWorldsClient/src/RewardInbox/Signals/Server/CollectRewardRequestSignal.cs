/*
 * Signal carrying a list of ints; the inbox config binds it to CollectRewardRequestCommand.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals.Server
{
    using System.Collections.Generic;
    using Communication.Signals;

    class CollectRewardRequestSignal : Signal<List<int>>
    {
    }
}
