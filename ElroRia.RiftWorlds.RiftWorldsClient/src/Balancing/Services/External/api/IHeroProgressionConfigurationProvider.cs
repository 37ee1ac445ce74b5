/*
 * Answers hero progression lookups by star level, and for most of them also by level: evolution
 * cost, level cap, required XP, attribute modifier, and the XP gain and cost of a power-up.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api {

  public interface IHeroProgressionConfigurationProvider {
    CostVO GetEvolutionCost(int starLevel);
    int GetMaximumLevel(int starLevel);
    int GetRequiredXp(int starLevel, int level);
    float GetAttributeModifier(int starLevel, int level);
    int GetPowerUpXpGain(int starLevel, int level);
    int GetPowerUpXpCost(int starLevel, int level);
    int GetMaxHeroStarLevel();
  }
}
