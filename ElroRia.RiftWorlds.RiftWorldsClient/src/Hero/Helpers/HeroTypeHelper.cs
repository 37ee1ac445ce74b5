/*
 * Tests hero types as bit flags against an accepted set.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers
{
    public static class HeroTypeHelper
    {
        public static bool IsIncluded(HeroTypes heroType, HeroTypes acceptedHeroTypes)
        {
            // Any shared bit counts: 5 and 4 overlap, while 5 and 2 do not.
            return (heroType & acceptedHeroTypes) > 0;
        }
    }
}
