/*
 * Resolves hero balancing in three ways: by config id, by a player's hero, or as a full list.
 * Player lookups go from the HeroVO returned by HeroService to its ConfigId and then to the
 * provider's table. Nothing is cached; the table is fetched from the provider each time
 * heroConfigs is read. Misses return null, so callers must check the result.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services
{
    public class HeroConfigurationService : BaseService
    {
        private Dictionary<int, HeroConfigurationVO> heroConfigs
        {
            get
            {
                // Every read asks the registry and provider again, so the contents reflect
                // whatever the provider returns at that moment.
                var IHeroConfigurationProvider = ExternalDependenciesRegistry
                    .Get<IHeroConfigurationProvider>();
                var heroConfigs = IHeroConfigurationProvider.GetHeroConfigurations();
                return heroConfigs;
            }
        }

        public HeroConfigurationVO GetHeroConfiguration(int heroConfigId)
        {
            HeroConfigurationVO heroConfig;
            if (heroConfigs.TryGetValue(heroConfigId, out heroConfig))
            {
                return heroConfig;
            }
            Log.Error(LogCategory.Data, 1,
                string.Format("[HeroConfigurationService] No balancing data for the hero '{0}' found!", heroConfigId));
            // A miss logs an error and returns null rather than a placeholder.
            return null;
        }

        public HeroConfigurationVO GetCurrentPlayerHeroConfiguration(long heroId)
        {
            var playerService = ServiceRegistry.Get<PlayerService>();
            var player = playerService.GetCurrentPlayer();
            var heroConfiguration = GetPlayerHeroConfiguration(player.Id, heroId);
            return heroConfiguration;
        }

        public HeroConfigurationVO GetPlayerHeroConfiguration(long playerId, long heroId)
        {
            var heroService = ServiceRegistry.Get<HeroService>();
            HeroVO heroVO = heroService.GetPlayerHero(playerId, heroId);
            if (heroVO != null)
            {
                // The service is fetched through ServiceRegistry and GetHeroConfiguration is
                // called on it. A known hero with an unknown ConfigId logs an error and returns
                // null. An unknown hero also returns null, but without logging.
                HeroConfigurationVO herConfig = ServiceRegistry.Get<HeroConfigurationService>()
                    .GetHeroConfiguration(heroVO.ConfigId);
                return herConfig;
            }
            return null;
        }

        public List<HeroConfigurationVO> GetAllConfigurations()
        {
            // The values are copied into a new list, so callers can change the list without
            // touching the provider's dictionary.
            List<HeroConfigurationVO> heroConfigs = new List<HeroConfigurationVO>(this.heroConfigs.Values);
            return heroConfigs;
        }
    }
}
