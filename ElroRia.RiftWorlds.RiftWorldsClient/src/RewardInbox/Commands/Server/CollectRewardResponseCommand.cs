/*
 * Merges the rewards of all collected inbox entries in the server response into a single RewardVO
 * and dispatches it with the inbox-reward-collected signal.
 */
using Com.Elroria.Riftworlds.Data.Rewards;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Commands.Server
{
    class CollectRewardResponseCommand : AGameServerMessageCommand<CollectRewardResponse>
    {
        public override void HandleResponse()
        {
            var rewards = MessageObject.Rewards;
            var collectedRewards = new RewardVO();
            // Each entry's reward is applied to the same RewardVO in order, so three collected
            // entries produce one RewardVO. How repeated fields are combined is decided by
            // RewardVO.UpdateWithProto.
            for (int i = 0; i < rewards.Count; i++)
            {
                RewardInboxEntryProto reward = rewards[i];
                collectedRewards.UpdateWithProto(reward.Reward);
            }

            SignalRegistry<RewardVO>.Get<InboxRewardCollectedSignal>().Dispatch(collectedRewards);
        }
    }
}
