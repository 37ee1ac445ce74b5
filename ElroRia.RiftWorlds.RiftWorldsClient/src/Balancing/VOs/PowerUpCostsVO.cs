/*
 * Serializable balancing row pairing a HeroStars count with an integer SCCost, each read from its
 * named spreadsheet column.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    [Serializable]
    public class PowerUpCostsVO
    {
        [SpreadsheetCell("HeroStars")]
        public int HeroStars;
        [SpreadsheetCell("SCCost")]
        public int SCCost;
    }
}
