/*
 * One per-slot store balancing row: the slot it describes, the player level it requires, and the
 * currency type and amount to unlock it, plus the Id inherited from BaseConfigurationVO. Each
 * SpreadsheetCell name is the camel-case form of its field name.
 */
using System;
using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    [Serializable]
    public class InGameStoreSlotConfigurationVO : BaseConfigurationVO
    {
        #region Fields

        [SpreadsheetCell("slot")]
        public int Slot;
        [SpreadsheetCell("requiredPlayerLevel")]
        public int RequiredPlayerLevel;
        [SpreadsheetCell("unlockCurrencyType")]
        public CurrencyTypes UnlockCurrencyType;
        [SpreadsheetCell("unlockAmount")]
        public int UnlockAmount;

        #endregion
    }
}
