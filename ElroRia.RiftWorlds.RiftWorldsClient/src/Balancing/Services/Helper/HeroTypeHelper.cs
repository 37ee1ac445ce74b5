/*
 * Checks whether a hero type shares any flag bit with an accepted hero-types mask.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Config;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.Helper
{
	public static class HeroTypeHelper
	{
		public static bool IsIncluded(HeroTypes heroType, HeroTypes acceptedHeroTypes)
		{
			return (heroType & acceptedHeroTypes) > 0;
		}
	}
}
