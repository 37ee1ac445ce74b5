/*
 * Equality comparer for RuneTypes that treats values as equal when the enum values match and
 * hashes with the enum's own hash code.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model
{
    public class RuneTypesComparer : IEqualityComparer<RuneTypes>
    {
        /// <summary>
        /// The comparer holds no state, so this one shared instance can serve every caller.
        /// </summary>
        public static readonly RuneTypesComparer Instance = new RuneTypesComparer();

        public bool Equals(RuneTypes x, RuneTypes y)
        {
            return x == y;
        }

        public int GetHashCode(RuneTypes runeShapeType)
        {
            return runeShapeType.GetHashCode();
        }
    }
}
