/*
 * Answers four separate provider interfaces with one class: each getter reads the same
 * RuneSellCostsSO asset through the SellCosts property and returns one of its arrays unchanged.
 * Because the property calls ResourceManager.Get on every access, each getter fetches the asset
 * anew, and nothing is stored on the provider.
 */
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  /// <summary>
  /// The four rune sell cost tables, all from one asset.
  /// </summary>
  public class UnityRuneSellCostsConfigurationProvider : ExternalService,
    IRuneSellCostsSetConfigurationProvider, IRuneSellCostsPositionFactorConfigurationProvider,
    IRuneSellCostsStarGradeFactorConfigurationProvider, IRuneSellCostsStatusFactorConfigurationProvider
  {
    /// <summary>
    /// One path serves all four interfaces, so the asset there has to hold every table.
    /// </summary>
    public const string RuneSellCostsPath = "Configuration/Rune/RuneSellCosts";

    private RuneSellCostsSO SellCosts
    {
      get { return ResourceManager.Get<RuneSellCostsSO>(RuneSellCostsPath); }
    }

    public RuneSellCostsSetVO[] GetRuneSellCostsSetConfigurations()
    {
      return SellCosts.Sets;
    }

    public RuneSellCostsPositionFactorVO[] GetRuneSellCostsPositionFactorConfigurations()
    {
      return SellCosts.PositionFactors;
    }

    public RuneSellCostsStarGradeFactorVO[] GetRuneSellCostsStarGradeFactorConfigurations()
    {
      return SellCosts.StarGradeFactors;
    }

    public RuneSellCostsStatusFactorVO[] GetRuneSellCostsStatusFactorConfigurations()
    {
      return SellCosts.StatusFactors;
    }
  }
}
