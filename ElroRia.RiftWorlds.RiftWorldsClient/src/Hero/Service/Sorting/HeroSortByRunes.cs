/*
 * Compares heroes by how many runes each has equipped, in reverse, so under the usual comparer
 * convention heroes with more runes sort first and equal counts return 0.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service.Sorting
{
    public class HeroSortByRunes : BaseComparer<HeroVO>
    {
        public override int SortCriteria(HeroVO x, HeroVO y)
        {

            // Both counts are fetched from the registry on every comparison, so a sort asks
            // RuneService twice for each pair it compares.
            int numberOfRunesForX = ServiceRegistry.Get<RuneService>().GetNumberOfEquipedRunes(x);
            int numberOfRunesForY = ServiceRegistry.Get<RuneService>().GetNumberOfEquipedRunes(y);

            if ( numberOfRunesForX < numberOfRunesForY )
            {
                return 1;
            }
            else if ( numberOfRunesForX > numberOfRunesForY )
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
