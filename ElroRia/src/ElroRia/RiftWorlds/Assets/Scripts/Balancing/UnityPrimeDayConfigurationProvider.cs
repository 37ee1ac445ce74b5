/*
 * Supplies prime day configurations indexed by id, built from the PrimeDayConfigurationsSO asset
 * on the first request and kept in this instance afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityPrimeDayConfigurationProvider : ExternalService, IPrimeDayConfigurationProvider
  {
    public const string PrimeDayConfigurationPath = "Configuration/PrimeDay/PrimeDayConfiguration";

    private Dictionary<int, PrimeDayConfigurationVO> primeDays;

    public Dictionary<int, PrimeDayConfigurationVO> GetPrimeDayConfigurations()
    {
      // The cached dictionary is returned as is, so edits by one caller are visible to the next; a
      // duplicate Id makes ToDictionary throw.
      return primeDays ?? (primeDays = ResourceManager.Get<PrimeDayConfigurationsSO>(PrimeDayConfigurationPath).PrimeDays.ToDictionary(primeDay => primeDay.Id));
    }
  }
}
