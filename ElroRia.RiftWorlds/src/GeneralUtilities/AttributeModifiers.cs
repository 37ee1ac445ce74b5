/*
 * Lists the kinds of attribute modifiers, from intrinsic values to cheats.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities
{
	public enum AttributeModifiers
	{
		Intrinsic,
		PassiveIncrease,
		PassiveDecrease,
		ActiveIncrease,
		ActiveDecrease,
		LeaderSkill,
		Rune,
		Cheat
	}
}
