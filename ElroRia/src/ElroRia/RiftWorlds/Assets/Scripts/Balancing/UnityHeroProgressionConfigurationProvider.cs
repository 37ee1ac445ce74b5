/*
 * Answers hero progression queries from the HeroProgressionSO asset: evolution price, level cap,
 * XP and attribute values per level, and power-up XP and price. Each query fetches the asset anew
 * through the HeroProgression property, then indexes its tables by star value first and by level
 * second where a level is given.
 */
using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityHeroProgressionConfigurationProvider : ExternalService, IHeroProgressionConfigurationProvider
  {
    public const string HeroProgressionPath = "Configuration/Hero/HeroProgression";

    private static HeroProgressionSO HeroProgression
    {
      get { return ResourceManager.Get<HeroProgressionSO>(HeroProgressionPath); }
    }

    public CostVO GetEvolutionCost(int starLevel)
    {
      // First throws InvalidOperationException when no entry has NewHeroStars equal to starLevel;
      // for starLevel 4 and an entry with SCCost 2000, the result is a soft currency cost of 2000.
      int cost = HeroProgression.EvolutionCosts.First(evolution => evolution.NewHeroStars == starLevel).SCCost;
      // Only the soft currency amount is set; the other CurrencyVO fields keep their defaults.
      return new CostVO { Currency = new CurrencyVO { SoftCurrencyAmount = cost } };
    }

    // A star value's attribute table runs from level 1 to its maximum level.
    public int GetMaximumLevel(int starLevel)
    {
      return HeroProgression.AttributeProgression[starLevel].Keys.Max();
    }

    public int GetRequiredXp(int starLevel, int level)
    {
      return HeroProgression.RequiredXpProgression[starLevel][level];
    }

    public float GetAttributeModifier(int starLevel, int level)
    {
      return HeroProgression.AttributeProgression[starLevel][level];
    }

    public int GetPowerUpXpGain(int starLevel, int level)
    {
      return HeroProgression.PowerUpXpGain[starLevel][level];
    }

    public int GetPowerUpXpCost(int starLevel, int level)
    {
      return HeroProgression.PowerUpCosts[starLevel][level];
    }

    public int GetMaxHeroStarLevel()
    {
      // The star range comes from the attribute table's keys alone.
      return HeroProgression.AttributeProgression.Keys.Max();
    }
  }
}
