/*
 * Applies the full reward inbox from the server response to the model. Entries are upserted one at
 * a time, and then the model is marked current, expiration times are refreshed and the
 * inbox-updated signal is dispatched.
 */
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals.Server;
using ElroRia.RiftWorlds.Communication;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Commands.Server
{
    class GetRewardInboxDataResponseCommand : AGameServerMessageCommand<GetRewardInboxDataResponse>
    {
        /// <summary>
        /// The total is set from the full list once it is applied.
        /// </summary>
        public override void HandleResponse()
        {
            var model = ModelRegistry.Get<RewardInboxModel>();

            var rewards = MessageObject.RewardInbox.Rewards;

            for (int i = 0, rewardsCount = rewards.Count; i < rewardsCount; i++)
            {
                model.AddOrUpdateInboxEntry(rewards[i]);
            }
            // For example, a response with 4 entries sets the total to 4 and replaces any count
            // stored earlier from the brief response.
            model.TotalInboxEntryCount = rewards.Count;

            model.IsOutdated = false;

            // This runs after the upserts, so the expiration times are computed from the newly
            // applied entries.
            ServiceRegistry.Get<RewardInboxService>().UpdateInboxExpirationTimes();

            SignalRegistry.Get<RewardInboxUpdatedSignal>().Dispatch();
        }
    }
}
