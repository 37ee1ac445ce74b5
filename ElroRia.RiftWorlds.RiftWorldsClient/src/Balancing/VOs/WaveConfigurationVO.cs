/*
 * Describes one wave's setup read from spreadsheet columns: starting mana, healing value, layout
 * id and the enemy list, on top of the fields of BaseConfigurationVO.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    [Serializable]
    public class WaveConfigurationVO : BaseConfigurationVO
    {
        [SpreadsheetCell("StartingMana")]
        public int StartingMana;

        [SpreadsheetCell("HealingValue")]
        public float HealingValue;

        [SpreadsheetCell("LayoutId")]
        public int LayoutId;

        [SpreadsheetCell("Enemies")]
        public BattleEntityConfigurationVO[] Enemies = new BattleEntityConfigurationVO[0];
    }
}
