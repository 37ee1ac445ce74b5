/*
 * Holds the store-wide balancing values StartSlotAmount, MaxSlotAmount, RefreshHcCost and
 * RefreshInterval, each tied by its SpreadsheetCell attribute to a cell name that is the
 * camel-case form of the field name.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    [Serializable]
    public class InGameStoreConfigurationVO
    {
        [SpreadsheetCell("startSlotAmount")]
        public int StartSlotAmount;
        [SpreadsheetCell("maxSlotAmount")]
        public int MaxSlotAmount;
        [SpreadsheetCell("refreshHcCost")]
        public int RefreshHcCost;
        [SpreadsheetCell("refreshInterval")]
        public int RefreshInterval;
    }
}
