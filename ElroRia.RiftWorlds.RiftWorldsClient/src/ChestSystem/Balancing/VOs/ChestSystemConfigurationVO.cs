/*
 * Chest-system-wide balancing values: the chest and free-chest slot amounts, the free chest
 * interval and the crown chest points required.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.VOs
{
    [Serializable]
    public class ChestSystemConfigurationVO
    {
        /// <summary>
        /// Field and cell names differ here: ChestSlotAmount is tagged 'chestInventoryCapacity' and
        /// FreeChestSlotAmount is tagged 'freeChestInventoryCapacity'.
        /// </summary>
        [SpreadsheetCell("chestInventoryCapacity")]
        public int ChestSlotAmount;
        [SpreadsheetCell("freeChestInventoryCapacity")]
        public int FreeChestSlotAmount;
        [SpreadsheetCell("freeChestInterval")]
        public int FreeChestInterval;
        [SpreadsheetCell("requiredCrownChestPoints")]
        public int RequiredCrownChestPoints;
    }
}
