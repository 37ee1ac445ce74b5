/*
 * Builds the rune upgrade configuration value object from the RuneUpgradeConfigurationSO asset.
 * The effect arrays pass through as they are, while the cost and probability tables are rebuilt as
 * two-level LookUpTables.
 */
using System.Collections.Generic;
using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityRuneUpgradeConfigurationProvider : ExternalService, IRuneUpgradeConfigurationProvider
  {
    public const string RuneUpgradeConfigurationPath = "Configuration/Rune/RuneUpgradeConfiguration";

    public RuneUpgradeConfigurationVO GetRuneUpgradeConfiguration()
    {
      // A new configuration object and new lookup tables are created on every call; nothing is
      // cached.
      RuneUpgradeConfigurationSO upgrade = ResourceManager.Get<RuneUpgradeConfigurationSO>(RuneUpgradeConfigurationPath);
      // Each outer entry's value is cast to a plain Dictionary so that LookUpTable can take it; a
      // star-3 row that maps level 5 to cost 800 becomes the entry 3 → {5: 800}.
      return new RuneUpgradeConfigurationVO
      {
        RuneUpgradePrimaryEffect = upgrade.PrimaryEffects,
        RuneUpgradeSecondaryEffect = upgrade.SecondaryEffects,
        RuneUpgradeSCCost = new LookUpTable<int, int, int>(upgrade.SCCost.ToDictionary(stars => stars.Key, stars => (Dictionary<int, int>)stars.Value)),
        RuneUpgradeHCCost = new LookUpTable<int, int, int>(upgrade.HCCost.ToDictionary(stars => stars.Key, stars => (Dictionary<int, int>)stars.Value)),
        RuneUpgradeProbabilities = new LookUpTable<int, int, float>(upgrade.Probabilities.ToDictionary(stars => stars.Key, stars => (Dictionary<int, float>)stars.Value))
      };
    }
  }
}
