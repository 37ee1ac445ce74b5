/*
 * Supplies the PvE world configurations as a read-only list over the PvEWorldConfigurationsSO
 * asset's Worlds array, loaded from a fixed resource path.
 */
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.External.api;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityPvEWorldConfigurationProvider : ExternalService, IPvEWorldConfigurationProvider
  {
    public const string PvEWorldConfigurationPath = "Configuration/PvE/PvEWorldConfiguration";

    public IReadyOnlyList<PvEWorldConfigurationVO> GetPvEWorlds()
    {
      // Nothing is cached here; each call fetches the asset and wraps its array through the
      // AsReadOnly extension.
      return ResourceManager.Get<PvEWorldConfigurationsSO>(PvEWorldConfigurationPath).Worlds.AsReadOnly();
    }
  }
}
