/*
 * Lists the modifiable values, from attack damage through health.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities
{
	public enum ModifiableValueTypes
	{
		AttackDamage,
		AttackSpeed,
		AbilityPower,
		CritChance,
		CritMultiplier,
		Defense,
		Resistance,
		MoveSpeed,
		Health
	}
}
