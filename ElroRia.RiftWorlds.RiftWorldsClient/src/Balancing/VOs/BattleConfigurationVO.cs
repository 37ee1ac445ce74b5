using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    /// <summary>
    /// defines the structure of a table containing the combat balancing.
    /// Each row in the table represents one battle.
    /// </summary>
    [System.Serializable]
    public class BattleConfigurationVO : BaseConfigurationVO
    {
        [SpreadsheetCell("name")]
        public string Name;

        /// <summary>
        /// Looked up through RewardConfigurationService; an unknown id gives the empty reward.
        /// </summary>
        [SpreadsheetCell("rewardId")]
        public int RewardId;

        /// <summary>
        /// Id of a BattleLocationService entry; unknown ids give InvalidLocation.
        /// </summary>
        [SpreadsheetCell("battleLocation")]
        public int BattleLocation;

        [SpreadsheetCell("energy")]
        public int Energy;

        /// <summary>
        /// Not a spreadsheet cell; filled separately.
        /// </summary>
        public WaveConfigurationVO[] Waves;
    }
}
