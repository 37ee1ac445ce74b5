/*
 * Holds one battle entity configuration row. Each SpreadsheetCell attribute names the source
 * column for its field, and the class is marked Serializable.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    [System.Serializable]
    public class BattleEntityConfigurationVO
    {
        [SpreadsheetCell("typeId")]
        public int ConfigurationId;

        [SpreadsheetCell("level")]
        public int Level;

        [SpreadsheetCell("stars")]
        public int Stars;

        [SpreadsheetCell("posX")]
        public int PosX;

        [SpreadsheetCell("posY")]
        public int PosY;
    }
}
