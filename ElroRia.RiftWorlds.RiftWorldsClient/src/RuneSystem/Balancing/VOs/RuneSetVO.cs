/*
 * Serializable rune set row holding a set name, the number of runes required, a linked skill id,
 * and an effect type with its float value, each read from its named spreadsheet column.
 */
using System;
using Com.Elroria.Riftworlds.Protobuf.Data;
using Runeeffectdata = Com.Elroria.Riftworlds.Protobuf.Data.Runeeffectdata;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs
{
    [Serializable]
    public class RuneSetVO : BaseConfigurationVO
    {
        [SpreadsheetCell("name")]
        public string Name;
        /// <summary>
        /// The field name differs from its column name, numberOfRequiredRunes.
        /// </summary>
        [SpreadsheetCell("numberOfRequiredRunes")]
        public int RequiredRuneAmount;
        [SpreadsheetCell("skillId")]
        public int SkillId;
        [SpreadsheetCell("effectType")]
        public Runeeffectdata.RuneEffects EffectType;
        [SpreadsheetCell("effectValue")]
        public float EffectValue;
    }
}
