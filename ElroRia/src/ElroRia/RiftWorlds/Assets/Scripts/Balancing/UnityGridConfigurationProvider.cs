/*
 * Exposes the battle grid settings held in the GridConfigurationSO asset at a fixed resource path.
 */
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.api;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityGridConfigurationProvider : ExternalService, IGridConfigurationProvider
  {
    public const string GridConfigurationPath = "Configuration/Battle/GridConfiguration";

    public BattleGridConfigurationVO BattleGridConfigurationVO
    {
      // Each read of the property goes through ResourceManager.Get again; no value is stored on
      // the provider.
      get { return ResourceManager.Get<GridConfigurationSO>(GridConfigurationPath).Grid; }
    }
  }
}
