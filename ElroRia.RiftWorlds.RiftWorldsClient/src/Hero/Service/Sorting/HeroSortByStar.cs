/*
 * Compares heroes by StarValue in reverse: x with 1 star against y with 3 stars returns 1, so
 * under the usual comparer convention more stars sort first.
 */
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service.Sorting
{
    public class HeroSortByStar : BaseComparer<HeroVO>
    {
        public override int SortCriteria(HeroVO x, HeroVO y)
        {
            if ( x.StarValue < y.StarValue )
            {
                return 1;
            }
            else if ( x.StarValue > y.StarValue )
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
