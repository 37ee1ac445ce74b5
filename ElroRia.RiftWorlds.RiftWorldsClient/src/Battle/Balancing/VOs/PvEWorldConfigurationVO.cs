/*
 * Configuration for one PvE world: a name, the world type it refers to and its zone rows, with
 * each field tagged with a spreadsheet column name.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.VOs
{
    [System.Serializable]
    public class PvEWorldConfigurationVO : BaseConfigurationVO
    {
        [SpreadsheetCell("name")]
        public string Name;

        [SpreadsheetCell("worldType")]
        public Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.Worlds WorldType;

        [SpreadsheetCell("zones")]
        public PvEZoneConfigurationVO[] Zones;
    }
}
