/*
 * Configuration for one wave: starting mana, a healing value, a layout id and the enemy entries,
 * with each field tagged with a spreadsheet column name.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.VOs
{
    [System.Serializable]
    public class WaveConfigurationVO : BaseConfigurationVO
    {
        [SpreadsheetCell("StartingMana")]
        public int StartingMana;

        [SpreadsheetCell("HealingValue")]
        public float HealingValue;

        [SpreadsheetCell("LayoutId")]
        public int LayoutId;

        /// <summary>
        /// Starts as an empty array rather than null, so a wave whose enemies are never assigned
        /// still has zero enemies.
        /// </summary>
        [SpreadsheetCell("Enemies")]
        public BattleEntityConfigurationVO[] Enemies = new BattleEntityConfigurationVO[0];
    }
}
