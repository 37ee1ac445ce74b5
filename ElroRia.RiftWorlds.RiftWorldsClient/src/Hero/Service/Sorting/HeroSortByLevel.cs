/*
 * Compares heroes by Level in reverse: x with level 2 against y with level 5 returns 1, so under
 * the usual comparer convention higher levels sort first.
 */
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service.Sorting
{
    public class HeroSortByLevel : BaseComparer<HeroVO>
    {
        public override int SortCriteria(HeroVO x, HeroVO y)
        {
            if ( x.Level < y.Level )
            {
                return 1;
            }
            else if ( x.Level > y.Level )
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }
}
