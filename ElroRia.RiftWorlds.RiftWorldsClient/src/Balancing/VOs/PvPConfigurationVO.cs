/*
 * Serializable PvP balancing value holding the hard currency cost per battle, mapped to one
 * spreadsheet cell.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    [System.Serializable]
    public class PvPConfigurationVO
    {
        [SpreadsheetCell("hcCostPerBattle")]
        public int HardCurrencyBattleCost;
    }
}
