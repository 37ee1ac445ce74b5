/*
 * Compares heroes by the World in the current player's configuration for each hero, in reverse
 * order, so under the usual comparer convention the higher World sorts first.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service.Sorting
{
    public class HeroSortByWorld : BaseComparer<HeroVO>
    {
        public override int SortCriteria( HeroVO x, HeroVO y )
        {
            // The service is fetched once per comparison and then used for both heroes.
            HeroConfigurationService heroConfigurationService = ServiceRegistry.Get<HeroConfigurationService>();

            // Unlike the Type comparer, this lookup goes through GetCurrentPlayerHeroConfiguration
            // and is keyed by the hero's Id rather than its ConfigId.
            var configurationForX = heroConfigurationService.GetCurrentPlayerHeroConfiguration(x.Id);
            var configurationForY = heroConfigurationService.GetCurrentPlayerHeroConfiguration(y.Id);

            if ( configurationForX.Balancing.World < configurationForY.Balancing.World )
            {
                return 1;
            }
            else if ( configurationForX.Balancing.World > configurationForY.Balancing.World )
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
