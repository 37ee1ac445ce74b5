/*
 * Applies the reward inbox part of a delta update to the reward inbox model. Added and modified
 * entries are upserted, and removed entries are deleted by type and id. After that the model is
 * marked current, expiration times are recalculated and listeners are told the inbox changed.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Services;
using ElroRia.RiftWorlds.Communication;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Commands.Delta
{
    class UpdateRewardInboxEntitiesCommand : Command<DeltaUpdateProto>
    {
        public override void Execute(DeltaUpdateProto proto)
        {
            // A delta update without reward data leaves the model and its flag untouched and
            // dispatches nothing.
            if (proto.Rewards == null)
            {
                return;
            }

            UpdateRewardInbox(proto.Rewards);
        }

        private void UpdateRewardInbox(RewardInboxProto rewardInboxProto)
        {
            var model = ModelRegistry.Get<RewardInboxModel>();

            for (int i = 0; i < rewardInboxProto.RewardsAdded.Count; i++)
            {
                model.AddOrUpdateInboxEntry(rewardInboxProto.RewardsAdded[i]);
            }

            for (int i = 0; i < rewardInboxProto.RewardsModified.Count; i++)
            {
                model.AddOrUpdateInboxEntry(rewardInboxProto.RewardsModified[i]);
            }

            // Removals run after the upserts, so an entry listed both as added and as removed ends
            // up gone.
            for (int i = 0; i < rewardInboxProto.RewardsRemoved.Count; i++)
            {
                var entry = rewardInboxProto.RewardsRemoved[i];
                // EntryId is read through .Value, so every removed entry must carry an id.
                model.RemoveInboxEntry(entry.RewardType, entry.EntryId.Value);
            }

            //since we get a delta update we have the newest data
            model.IsOutdated = false;

            // This runs after all model changes, so the expiration times cover the final set of
            // entries.
            ServiceRegistry.Get<RewardInboxService>().UpdateInboxExpirationTimes();

            SignalRegistry.Get<RewardInboxUpdatedSignal>().Dispatch();
        }
    }
}
