/*
 * Implements IHeroProgressionConfigurationProvider with fixed values and no data source. It
 * returns fresh empty configuration and cost objects, zero for XP requirements, gains and costs,
 * and a constant attribute modifier of 1.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl
{
    public class DummyHeroProgressionConfigurationProvider : ExternalService, IHeroProgressionConfigurationProvider
    {
        public HeroProgressionConfigurationVO GetHeroProgressionConfig()
        {
            return new HeroProgressionConfigurationVO();
        }

        public CostVO GetEvolutionCost(int starLevel)
        {
            return new CostVO();
        }

        public int GetMaximumLevel(int starLevel)
        {
            // Ten levels per star; for example, star level 3 gives 30 and star level 0 gives 0.
            return starLevel * 10;
        }

        public int GetRequiredXp(int starLevel, int level)
        {
            return 0;
        }

        public float GetAttributeModifier(int starLevel, int level)
        {
            return 1;
        }

        public int GetPowerUpXpGain(int starLevel, int level)
        {
            return 0;
        }

        public int GetPowerUpXpCost(int starLevel, int level)
        {
            return 0;
        }

        public int GetMaxHeroStarLevel()
        {
            // Together with GetMaximumLevel above, the top star level of 6 allows levels up to 60.
            return 6;
        }
    }
}
