/*
 * Serves the battle configuration list to the battle balancing code by loading a Unity asset at a
 * fixed resource path and exposing its battles array as a read-only list.
 */
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services.External.api;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityBattleConfigurationProvider : ExternalService, IBattleConfigurationProvider
  {
    /// <summary>
    /// Resource path handed to ResourceManager.Get; the asset found there must be a
    /// BattleConfigurationsSO.
    /// </summary>
    public const string BattleConfigurationPath = "Configuration/Battle/BattleConfiguration";

    public IReadyOnlyList<BattleConfigurationVO> GetBattles()
    {
      // Each battle lists its waves in the same asset.
      return ResourceManager.Get<BattleConfigurationsSO>(BattleConfigurationPath).Battles.AsReadOnly();
    }
  }
}
