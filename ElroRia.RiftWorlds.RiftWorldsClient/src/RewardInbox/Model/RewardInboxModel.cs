/*
 * Holds the client's reward inbox in two views: a dictionary per reward type keyed by entry id,
 * and one flat list of every entry. Adding, removing and resetting keep both views in step, and
 * refresh TotalInboxEntryCount from the list. Per-type dictionaries are created on first access
 * through GetRewardList, so even a query for an unseen type adds an empty bucket. Reset also marks
 * the model outdated through the inherited expiry state.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Model
{
    using System.Collections.Generic;
    using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
    using Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata;
    using GeneralUtilities.Logging;
    using General.Model;
    using VOs;

    public class RewardInboxModel : ExpireableModel
    {
        /// <summary>
        /// Returned by ExpirationInterval. It is static and mutable, so changing it affects every
        /// instance.
        /// </summary>
        public static int DefaultExpirationInterval = 60;
        /// <summary>
        /// The outer key is the RewardTypes value cast to int; the inner key is the entry id.
        /// </summary>
        private readonly Dictionary<int, Dictionary<int, RewardInboxEntryVO>> inboxEntries;
        private List<RewardInboxEntryVO> inboxEntryList;
        public override int ExpirationInterval
        {
            get { return DefaultExpirationInterval; }
        }

        /// <summary>
        /// Recomputed from the flat list after each add and remove, and zeroed on reset.
        /// </summary>
        public int TotalInboxEntryCount { get; internal set; }

        public RewardInboxModel()
        {
            inboxEntries = new Dictionary<int, Dictionary<int, RewardInboxEntryVO>>();
            inboxEntryList = new List<RewardInboxEntryVO>();
        }

        public IEnumerable<RewardInboxEntryVO> GetInboxEntries(RewardTypes type)
        {
            return GetRewardList(type).Values;
        }

        public int GetTotalEntryCount()
        {
            return inboxEntryList.Count;
        }

        public int GetInboxEntryCount(RewardTypes type)
        {
            return GetRewardList(type).Count;
        }

        internal void AddOrUpdateInboxEntry(RewardInboxEntryProto entryProto)
        {
            RewardInboxEntryVO entry;
            Dictionary<int, RewardInboxEntryVO> inboxEntryDict = GetRewardList(entryProto.RewardType);
            // The lookup is by entry id within this type's bucket only. An id that exists under
            // another type is added here as a new entry.
            if (inboxEntryDict.TryGetValue(entryProto.EntryId.Value, out entry))
            {
                entry.UpdateWithProto(entryProto);
            }
            else
            {
                AddInboxEntry(RewardInboxEntryVO.CreateWithProto<RewardInboxEntryVO>(entryProto));
            }
        }

        internal void RemoveInboxEntry(RewardTypes type, int entryId)
        {
            RewardInboxEntryVO rewardInboxEntryVo;

            if (GetRewardList(type).TryGetValue(entryId, out rewardInboxEntryVo))
            {
                // Removes the entry from both the bucket and the flat list, so the two views keep
                // the same entries.
                GetRewardList(type).Remove(entryId);
                inboxEntryList.Remove(rewardInboxEntryVo);

                TotalInboxEntryCount = inboxEntryList.Count;
            }
        }

        internal IList<RewardInboxEntryVO> GetAllInboxEntries()
        {
            // Returns the model's own list, not a copy, so callers see later adds and removes.
            return inboxEntryList;
        }

        internal override void Reset()
        {
            // Marks the model outdated along with emptying it, so the data is treated as needing a
            // reload.
            IsOutdated = true;
            inboxEntries.Clear();
            inboxEntryList.Clear();
            TotalInboxEntryCount = 0;
        }

        private void AddInboxEntry(RewardInboxEntryVO newEntry)
        {
            // Dictionary.Add throws on an id already in this bucket; AddOrUpdateInboxEntry checks
            // before calling.
            GetRewardList(newEntry.RewardType).Add(newEntry.Id, newEntry);
            inboxEntryList.Add(newEntry);

            TotalInboxEntryCount = inboxEntryList.Count;
        }

        private Dictionary<int, RewardInboxEntryVO> GetRewardList(RewardTypes type)
        {
            int key = (int)type;
            Dictionary<int, RewardInboxEntryVO> rewardList;
            // For a type with no bucket yet, an empty dictionary is created and stored, so later
            // adds to that type land in it.
            if (!inboxEntries.TryGetValue(key, out rewardList))
            {
                rewardList = new Dictionary<int, RewardInboxEntryVO>();
                inboxEntries.Add(key, rewardList);
            }

            return rewardList;
        }

        internal void DumpInfo()
        {
            for (int i = 0; i < inboxEntryList.Count; ++i)
            {
                // Logs each entry through RewardInboxEntryVO.ToString, in list order.
                Log.Info(LogCategory.Rewards, "Reward in the inbox: " + inboxEntryList[i]);
            }
        }
    }
}
