/*
 * Supplies the tutorial configuration held in the TutorialConfigurationSO asset at a fixed
 * resource path.
 */
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services.Externals.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityTutorialConfigurationProvider : ExternalService, ITutorialConfigurationProvider
  {
    public const string TutorialConfigurationPath = "Configuration/Tutorial/TutorialConfiguration";

    public TutorialConfigurationVO GetTutorialConfiguration()
    {
      // Fetched on each call; the provider keeps no reference to the asset or its value.
      return ResourceManager.Get<TutorialConfigurationSO>(TutorialConfigurationPath).Configuration;
    }

    public void UnloadConfiguration()
    {
    }
  }
}
