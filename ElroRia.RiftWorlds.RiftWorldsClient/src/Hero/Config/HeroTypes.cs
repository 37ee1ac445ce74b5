/*
 * Hero types as bit flags; each value is a power of two, so types combine, for example Tank|Ranged
 * = 5.
 */
using System;


namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Config
{
	[Flags]
	public enum HeroTypes
	{
		Tank = 1,
		Warrior = 2,
		Ranged = 4,
		Support = 8,
		Assassin = 16
	}

}
