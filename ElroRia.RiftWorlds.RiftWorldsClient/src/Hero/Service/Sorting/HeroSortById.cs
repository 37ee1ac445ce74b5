/*
 * Compares heroes by Id in reverse: for ids 3 and 7 SortCriteria returns 1, which under the usual
 * comparer convention puts hero 7 before hero 3.
 */
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service.Sorting
{
    public class HeroSortById : BaseComparer<HeroVO>
    {
        public override int SortCriteria(HeroVO x, HeroVO y)
        {
            if ( x.Id < y.Id )
            {
                return 1;
            }
            else if ( x.Id > y.Id )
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
