/*
 * Serializable rune set row: name, required rune count, linked skill id, and an effect type with
 * its float value.
 */
using System;
using Com.Elroria.Riftworlds.Protobuf.Data.Runeeffectdata;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
	[Serializable]
	public class RuneSetVO : BaseConfigurationVO
	{
		[SpreadsheetCell("name")]
		public string Name;

		[SpreadsheetCell("numberOfRequiredRunes")]
		public int RequiredRuneAmount;

		[SpreadsheetCell("skillId")]
		public int SkillId;

		[SpreadsheetCell("effectType")]
		public RuneEffects EffectType;

		[SpreadsheetCell("effectValue")]
		public float EffectValue;
	}
}
