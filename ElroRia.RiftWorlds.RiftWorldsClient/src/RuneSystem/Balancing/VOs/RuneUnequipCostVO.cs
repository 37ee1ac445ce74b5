/*
 * Serializable configuration row that maps a star count to an integer unequip cost, from the stars
 * and cost columns.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs
{
    [Serializable]
    public class RuneUnequipCostVO : BaseConfigurationVO
    {
        [SpreadsheetCell("stars")]
        public int Stars;

        [SpreadsheetCell("cost")]
        public int Cost;
    }
}
