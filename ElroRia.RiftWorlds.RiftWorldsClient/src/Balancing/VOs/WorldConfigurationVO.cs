/*
 * Two serializable configuration rows built on BaseConfigurationVO. The world row links a world
 * type to a skill id and a prefab asset path. The zone row names a zone and lists its battle ids
 * from the nested battles.id column.
 */
using System;
using Com.Elroria.Riftworlds.Protobuf.Data;
using Gamedata = Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    [Serializable]
    public class WorldConfigurationVO : BaseConfigurationVO
    {
        [SpreadsheetCell("worldType")]
        public Gamedata.Worlds WorldType;

        [SpreadsheetCell("skillId")]
        public int HomeWorldSkillId;

        /// <summary>
        /// Marked as a required prefab asset path rather than with a SpreadsheetCell column name.
        /// </summary>
        [AssetPath(AssetTypes.Prefab,true)]
        public string WorldMapAssetPath;

        public override string ToString()
        {
            return string.Format("[World] {0}", WorldType);
        }
    }

    [Serializable]
    public class ZoneConfigurationVO : BaseConfigurationVO
    {
        [SpreadsheetCell("name")]
        public string Name;

        [SpreadsheetCell("battles.id")]
        public int[] Battles;

        public override string ToString()
        {
            return string.Format("[Zone] {0})", Name);
        }
    }
}
