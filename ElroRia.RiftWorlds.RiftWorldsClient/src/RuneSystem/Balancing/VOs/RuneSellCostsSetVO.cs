/*
 * Serializable configuration row that maps a rune set id to an integer base sell value, from the
 * runeSetId and baseValue columns.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs
{
    [Serializable]
    public class RuneSellCostsSetVO : BaseConfigurationVO
    {
        [SpreadsheetCell("runeSetId")]
        public int RuneSetId;

        [SpreadsheetCell("baseValue")]
        public int BaseValue;
    }
}
