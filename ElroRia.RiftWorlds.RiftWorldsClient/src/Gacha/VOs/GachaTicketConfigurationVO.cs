/*
 * Holds one gacha ticket's configuration row, with each field tagged with the spreadsheet column
 * it maps to. GachaConfigurationService reads Name, Rarity, SoftCurrencyCost and the base Id.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs
{
    [Serializable]
    public class GachaTicketConfigurationVO : BaseConfigurationVO
    {
        [SpreadsheetCell("name")]
        public string Name;
        [SpreadsheetCell("rarity")]
        public Rarities Rarity;
        [SpreadsheetCell("SCCost")]
        public int SoftCurrencyCost;
        [SpreadsheetCell("minStars")]
        public int MinStars;
        [SpreadsheetCell("maxStars")]
        public int MaxStars;
    }
}
