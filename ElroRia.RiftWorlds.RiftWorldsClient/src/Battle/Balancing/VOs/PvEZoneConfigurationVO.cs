/*
 * Serializable spreadsheet row pairing a PvE difficulty with a zone id, each field filled from the
 * named spreadsheet cell.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.VOs
{
    [System.Serializable]
    public class PvEZoneConfigurationVO
    {
        [SpreadsheetCell("difficulty")]
        public PvEDifficulties Difficulty;

        [SpreadsheetCell("zoneId")]
        public int ZoneId;
    }
}
