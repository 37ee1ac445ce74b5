/*
 * An equality comparer for QuestConditionTypes that compares with == and hashes each value by its
 * underlying int. The single shared Instance can be handed to dictionaries keyed by the enum.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers
{
    public class QuestConditionTypesComparer : IEqualityComparer<QuestConditionTypes>
    {
        public static readonly QuestConditionTypesComparer Instance = new QuestConditionTypesComparer();

        public bool Equals(QuestConditionTypes x, QuestConditionTypes y)
        {
            return x == y;
        }

        public int GetHashCode(QuestConditionTypes conditionType)
        {
            return (int) conditionType;
        }
    }
}
