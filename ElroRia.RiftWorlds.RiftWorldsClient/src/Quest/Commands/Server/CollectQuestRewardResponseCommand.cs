/*
 * Handles the server's collect-quest-reward response. It converts the reward in the message into a
 * RewardVO and dispatches that on CollectQuestRewardResponseSignal for listeners.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Commands.Server
{
    internal class CollectQuestRewardResponseCommand : AGameServerMessageCommand<CollectQuestRewardResponse>
    {
        public override void HandleResponse()
        {
            var questReward = RewardVO.CreateWithProto(MessageObject.Reward);

            SignalRegistry<RewardVO>.Get<CollectQuestRewardResponseSignal>().Dispatch(questReward);
        }
    }
}
