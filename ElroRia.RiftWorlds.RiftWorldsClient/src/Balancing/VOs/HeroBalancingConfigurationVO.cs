/*
 * Serializable balancing record for one hero, holding its identity, world, combat stats, movement
 * tier, agent radius and grid footprint. Each field is tied by a SpreadsheetCell attribute to the
 * named column it is filled from, and several numeric fields also carry NumberValidator arguments.
 * ToString joins the hero name with the Id inherited from BaseConfigurationVO.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Config;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
	[System.Serializable]
	public class HeroBalancingConfigurationVO : BaseConfigurationVO
	{
		[SpreadsheetCell("name")]
		public string HeroName;

		[SpreadsheetCell("typeTextId")]
		public HeroTypes Type;

		[SpreadsheetCell("world")]
		public Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.Worlds World;

		[SpreadsheetCell("attackType")]
		public AttackTypes AttackType;

		[SpreadsheetCell("attackPreference")]
		public AttackPreferences AttackPreference;

		[SpreadsheetCell("aggroSwitch")]
		public bool AggroSwitch;

		[SpreadsheetCell("mana")]
		[NumberValidator(1f)]
		public int BaseManaValue;

		[SpreadsheetCell("hp")]
		[NumberValidator(1f)]
		public int BaseHealth;

		[SpreadsheetCell("moveSpeed")]
		public MoveSpeeds MoveSpeedTier;

		[SpreadsheetCell("atkSpeed")]
		[NumberValidator(1f)]
		public float BaseAttackSpeed;

		[SpreadsheetCell("atk")]
		public float BaseAttackDamage;

		[SpreadsheetCell("def")]
		public int BaseDefense;

		[SpreadsheetCell("pwr")]
		public float BaseAbilityPower;

		[SpreadsheetCell("res")]
		public int BaseResistance;

		/// <summary>
		/// This is the only field here whose NumberValidator gets two arguments, 0 and 1, because
		/// the chance is kept as a fraction rather than a percentage.
		/// </summary>
		[SpreadsheetCell("critChance")]
		[NumberValidator(0f, 1f)]
		public float BaseCritChance;

		[SpreadsheetCell("critDmg")]
		public float BaseCritDamage;

		[SpreadsheetCell("navMeshAgentRadius")]
		[NumberValidator(0.1f)]
		public float NavMeshAgentRadius;

		/// <summary>
		/// DropHeroTutorialHelperCommand passes GridColumns and then GridRows to FindFreeZone, so
		/// together they give the size of the zone a hero takes on the team grid.
		/// </summary>
		[SpreadsheetCell("GridRows")]
		[NumberValidator(1f)]
		public int GridRows;

		[SpreadsheetCell("GridColumns")]
		[NumberValidator(1f)]
		public int GridColumns;

		/// <summary>
		/// For example, HeroName "Kara" with Id 12 gives "[HeroBalancing] Kara (12)".
		/// </summary>
		public override string ToString()
		{
			return string.Format("[HeroBalancing] {0} ({1})", (object)this.HeroName, (object)this.Id);
		}
	}
}
