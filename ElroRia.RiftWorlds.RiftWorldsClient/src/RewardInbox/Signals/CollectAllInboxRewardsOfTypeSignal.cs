/*
 * Signal carrying a reward type; the inbox config binds it to CollectAllInboxRewardsOfTypeCommand.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals
{
    using Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata;
    using Communication.Signals;

    public class CollectAllInboxRewardsOfTypeSignal : Signal<RewardTypes>
    {
    }
}
