/*
 * Removes an expired entry from the reward inbox model and marks the model outdated. The full-data
 * and delta-update commands clear that flag again.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Commands
{
    class InboxRewardExpiredCommand : Command<RewardInboxEntryVO>
    {
        public override void Execute(RewardInboxEntryVO inboxEntry)
        {
            var model = ModelRegistry.Get<RewardInboxModel>();
            model.RemoveInboxEntry(inboxEntry.RewardType, inboxEntry.Id);
            model.IsOutdated = true;
        }
    }
}
