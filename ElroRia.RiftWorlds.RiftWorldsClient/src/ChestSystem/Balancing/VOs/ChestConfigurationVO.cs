/*
 * One chest type's balancing row, read through SpreadsheetCell names, plus a shared
 * NullConfiguration instance marked by -1 values.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.VOs
{
    [Serializable]
    public class ChestConfigurationVO : BaseConfigurationVO
    {
        [SpreadsheetCell("name")]
        public string Name;
        [SpreadsheetCell("rarity")]
        public ChestRarities Rarity;
        [SpreadsheetCell("rewardId")]
        public int RewardId;
        /// <summary>
        /// The cell name stays 'startHcUnlockPrice' whatever this field is called, so renaming the
        /// field leaves the attribute string unchanged.
        /// </summary>
        [SpreadsheetCell("startHcUnlockPrice")]
        public int StartHardCurrencyUnlockPrice;
        [SpreadsheetCell("unlockDuration")]
        public int UnlockDuration;

        /// <summary>
        /// A single static instance is shared by every user. Its fields are public and writable, so
        /// a change to it is seen everywhere. Id, RewardId and UnlockDuration are -1, and
        /// StartHardCurrencyUnlockPrice is 0.
        /// </summary>
        public static readonly ChestConfigurationVO NullConfiguration = new ChestConfigurationVO
        {
            Id = -1,
            Name = "NullChest",
            StartHardCurrencyUnlockPrice = 0,
            RewardId = -1,
            Rarity = ChestRarities.Common,
            UnlockDuration = -1,
        };
    }
}
