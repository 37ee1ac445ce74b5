/*
 * Supplies zone configurations as a read-only list over the ZoneConfigurationsSO asset's Zones
 * array, found under the PvE resource folder.
 */
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Services.External.api;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityZoneConfigurationProvider : ExternalService, IZoneConfigurationProvider
  {
    public const string ZoneConfigurationPath = "Configuration/PvE/ZoneConfiguration";

    public IReadyOnlyList<ZoneConfigurationVO> GetZones()
    {
      // Each call fetches the asset and wraps its array again through the AsReadOnly extension;
      // nothing is cached.
      return ResourceManager.Get<ZoneConfigurationsSO>(ZoneConfigurationPath).Zones.AsReadOnly();
    }
  }
}
