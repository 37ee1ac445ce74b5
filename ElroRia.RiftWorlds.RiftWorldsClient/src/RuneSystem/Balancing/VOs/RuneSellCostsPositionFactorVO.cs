/*
 * Serializable configuration row that gives a float sell-cost factor for one rune type id, read
 * from the runeTypeId and factor columns.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs
{
    [Serializable]
    public class RuneSellCostsPositionFactorVO : BaseConfigurationVO
    {
        [SpreadsheetCell("runeTypeId")]
        public int RuneTypeId;
        [SpreadsheetCell("factor")]
        public float Factor;
    }
}
