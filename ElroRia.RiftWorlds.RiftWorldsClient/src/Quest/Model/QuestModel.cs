/*
 * Holds the client's quests, grouped first by quest type and then by quest id, along with the
 * completion counts and the daily refresh time that the response commands write. Responses call
 * AddOrUpdateQuest, which keeps one QuestVO per type and id and updates it in place, so references
 * handed out earlier see later changes. Readers query by type, optionally filtered by state, and
 * an unknown type yields an empty result without being added. Reset drops every quest but leaves
 * the counts and the timestamp as they were.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.GeneralUtilities.Collections;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Model
{
    /// <summary>
    /// Client representation for the quest lobby.
    /// </summary>
    public class QuestModel : BaseModel
    {
        /// <summary>
        /// The inner dictionaries are created only by AddOrUpdateQuest, so a type with no entry has
        /// received no quest since construction or the last Reset.
        /// </summary>
        private IDictionary<QuestTypes, Dictionary<int, QuestVO>> quests;

        public int NumberOfCompletedQuests { get; internal set; }
        public int NumberOfCompletedDailyQuests { get; internal set; }
        public int NumberOfCompletedWeeklyQuests { get; internal set; }
        public int NumberOfCompletedMonthlyQuests { get; internal set; }
        public int NumberOfCompletedEpicQuests { get; internal set; }
        public int NumberOfCompletedGuideQuests { get; internal set; }
        public long DailyQuestRefreshTimestamp { get; internal set; }

        public QuestModel()
        {
            quests = new Dictionary<QuestTypes, Dictionary<int, QuestVO>>();
        }

        /// <summary>
        /// Returns the number of completed quests excluding guide quests
        /// </summary>
        public int GetNumberOfCompletedQuestsExcludingGuide()
        {
            // Assumes the total includes the guide quests. For example, a total of 10 with 3 guide
            // completions gives 7.
            return NumberOfCompletedQuests - NumberOfCompletedGuideQuests;
        }

        public IEnumerable<KeyValuePair<int, QuestVO>> GetQuestsOfType(QuestTypes type)
        {
            Dictionary<int, QuestVO> typeQuests;
            if (!quests.TryGetValue(type, out typeQuests))
            {
                typeQuests = new Dictionary<int, QuestVO>();
            }

            // For a known type this returns the model's own inner dictionary rather than a copy,
            // so it reflects later adds and removals.
            return typeQuests;
        }

        /// <summary>
        /// Returns all Quests with states.
        /// </summary>
        /// <param name="type">Returns quests of this type.</param>
        /// <param name="states">Only returns quests with the given states.</param>
        public InternalList<QuestVO> GetQuestsOfTypeWithStates(QuestTypes type, params QuestStates[] states)
        {
            Dictionary<int, QuestVO> typeQuests;
            if (!quests.TryGetValue(type, out typeQuests))
            {
                typeQuests = new Dictionary<int, QuestVO>();
            }

            InternalList<QuestVO> result = new InternalList<QuestVO>();
            // A quest is added once for each matching entry in states, so passing Completed twice
            // adds each completed quest twice. An empty states array returns an empty list.
            foreach (var quest in typeQuests.Values)
            {
                for (int i = 0; i < states.Length; i++)
                {
                    var questVO = quest;
                    if (questVO != null && questVO.State == states[i])
                    {
                        result.Add(questVO);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Adds or updates a quest.
        /// </summary>
        /// <param name="questProto">Server quest object.</param>
        /// <returns>New or updated quest.</returns>
        internal QuestVO AddOrUpdateQuest(QuestProto questProto)
        {
            Dictionary<int, QuestVO> typeQuests;
            // Quests are filed under the proto's type, so the same id under two types produces two
            // separate VOs.
            if (!quests.TryGetValue(questProto.Type, out typeQuests))
            {
                typeQuests = new Dictionary<int, QuestVO>();
                quests.Add(questProto.Type, typeQuests);
            }

            QuestVO questVO;
            // Updating in place keeps existing VO references valid for views and signal listeners
            // that already hold them.
            if (typeQuests.TryGetValue(questProto.QuestId, out questVO))
            {
                questVO.UpdateWithProto(questProto);
            }
            else
            {
                questVO = QuestVO.CreateWithProto(questProto);
                typeQuests.Add(questProto.QuestId, questVO);
            }
            return questVO;
        }

        internal void Remove(QuestProto questProto)
        {
            // Removing a quest of an unknown type, or an id that is not present, does nothing.
            Dictionary<int, QuestVO> typeQuests;
            if (!quests.TryGetValue(questProto.Type, out typeQuests))
            {
                return;
            }
            typeQuests.Remove(questProto.QuestId);
        }

        internal override void Reset()
        {
            // A new outer dictionary replaces the old one, so inner dictionaries already returned
            // by GetQuestsOfType still hold the old quests.
            quests = new Dictionary<QuestTypes, Dictionary<int, QuestVO>>();
        }
    }
}
