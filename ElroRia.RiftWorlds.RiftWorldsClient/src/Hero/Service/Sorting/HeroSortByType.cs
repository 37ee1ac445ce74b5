/*
 * Compares heroes by the Type in their balancing configuration, in reverse order, so under the
 * usual comparer convention the higher Type sorts first.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service.Sorting
{
    public class HeroSortByType : BaseComparer<HeroVO>
    {
        public override int SortCriteria( HeroVO x, HeroVO y )
        {
            // The configuration is looked up by the hero's ConfigId, not its Id, and the service
            // is fetched again for each hero on every comparison.
            var configurationForX = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(x.ConfigId).Balancing;
            var configurationForY = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(y.ConfigId).Balancing;


            if ( configurationForX.Type < configurationForY.Type )
            {
                return 1;
            }
            else if ( configurationForX.Type > configurationForY.Type )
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
