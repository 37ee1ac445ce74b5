/*
 * Supplies rune unequip costs by loading the RuneUnequipCostsSO asset at a fixed resource path and
 * returning its Costs array.
 */
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityRuneUnequipCostsConfigurationProvider : ExternalService, IRuneUnequipCostsConfigurationProvider
  {
    public const string RuneUnequipCostsPath = "Configuration/Rune/RuneUnequipCosts";

    public RuneUnequipCostVO[] GetRuneUnequipCostsConfigurations()
    {
      // Looked up on each call; no result is kept on the provider.
      return ResourceManager.Get<RuneUnequipCostsSO>(RuneUnequipCostsPath).Costs;
    }
  }
}
