/*
 * Supplies the content gate definitions by loading the ContentGatesSO asset at a fixed resource
 * path and returning its ContentGates array.
 */
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services.Externals.api;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityContentGateConfigurationProvider : ExternalService, IContentGateConfigurationProvider
  {
    public const string ContentGateConfigurationPath = "Configuration/ContentGate/ContentGateConfiguration";

    public ContentGateVO[] GetContentGates()
    {
      // No caching here; each call asks ResourceManager for the asset again.
      return ResourceManager.Get<ContentGatesSO>(ContentGateConfigurationPath).ContentGates;
    }

    public void UnloadConfiguration()
    {
    }
  }
}
