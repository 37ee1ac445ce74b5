/*
 * Serializable spreadsheet row that binds the newHeroStars and SCCost columns to two integer
 * fields.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    [System.Serializable]
    public class EvolutionCostsVO
    {
        [SpreadsheetCell("newHeroStars")] public int NewHeroStars;

        [SpreadsheetCell("SCCost")] public int SCCost;
    }
}
