/*
 * Supplies battlefield layouts by loading the BattleLayoutConfigurationsSO asset at a fixed
 * resource path and handing back its Layouts array.
 */
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityBattleLayoutConfigurationProvider : ExternalService, IBattleLayoutConfigurationProvider
  {
    public const string BattleLayoutConfigurationPath = "Configuration/Battle/BattleLayoutConfiguration";

    public BattleLayoutVO[] LoadBattleLayouts()
    {
      // The asset's own array is returned, not a copy, so edits a caller makes to it change the
      // loaded asset.
      return ResourceManager.Get<BattleLayoutConfigurationsSO>(BattleLayoutConfigurationPath).Layouts;
    }
  }
}
