/*
 * Sorting choices: strength, equipped runes or hero type; Strength is 0 and the default.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers
{
	public enum SortModes
	{
		Strength,
		EquippedRunes,
		HeroType
	}
}
