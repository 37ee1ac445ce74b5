/*
 * Collects every inbox reward of one type. It gathers the ids of that type's entries from the
 * reward inbox model and dispatches them all in a single collect request signal, and it dispatches
 * nothing when the type has no entries.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Commands
{
    class CollectAllInboxRewardsOfTypeCommand : Command<RewardTypes>
    {
        public override void Execute(RewardTypes type)
        {
            var entryCount = ModelRegistry.Get<RewardInboxModel>().GetInboxEntryCount(type);
            if (entryCount > 0)
            {
                // The capacity is taken from the entry count, so 3 entries give a list sized for 3
                // ids.
                var entryIdList = new List<int>(entryCount);
                foreach (var inboxEntry in ModelRegistry.Get<RewardInboxModel>().GetInboxEntries(type))
                {
                    entryIdList.Add(inboxEntry.Id);
                }
                SignalRegistry<List<int>>.Get<CollectRewardRequestSignal>().Dispatch(entryIdList);
            }
        }
    }
}
