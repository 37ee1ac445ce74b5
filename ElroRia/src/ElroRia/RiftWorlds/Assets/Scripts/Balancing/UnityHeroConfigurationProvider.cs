/*
 * Supplies hero configurations indexed by hero id, built from the HeroConfigurationsSO asset's
 * Heroes array the first time they are asked for.
 */
using System.Collections.Generic;
using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityHeroConfigurationProvider : ExternalService, IHeroConfigurationProvider
  {
    public const string HeroConfigurationPath = "Configuration/Hero/HeroConfiguration";

    private Dictionary<int, HeroConfigurationVO> heroConfigurations;

    public Dictionary<int, HeroConfigurationVO> GetHeroConfigurations()
    {
      // Loaded on first call and cached, keyed by the configuration id.
      if(heroConfigurations == null)
      {
        // If two heroes share an Id, ToDictionary throws and the field stays null, so the next
        // call retries the load.
        heroConfigurations = ResourceManager.Get<HeroConfigurationsSO>(HeroConfigurationPath).Heroes.ToDictionary(hero => hero.Id);
      }
      // Callers get the cached instance itself, so an entry one caller adds or removes is seen by
      // all later callers.
      return heroConfigurations;
    }
  }
}
