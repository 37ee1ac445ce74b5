/*
 * Supplies battle location configurations by loading the BattleLocationConfigurationsSO asset at a
 * fixed resource path and handing back its Locations array.
 */
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityBattleLocationConfigurationProvider : ExternalService, IBattleLocationConfigurationProvider
  {
    public const string BattleLocationConfigurationPath = "Configuration/Battle/BattleLocationConfiguration";

    public BattleLocationConfigurationVO[] LoadBattleLocations()
    {
      // The asset is looked up again on every call; this class caches nothing, and the array
      // returned is the asset's own.
      return ResourceManager.Get<BattleLocationConfigurationsSO>(BattleLocationConfigurationPath).Locations;
    }
  }
}
