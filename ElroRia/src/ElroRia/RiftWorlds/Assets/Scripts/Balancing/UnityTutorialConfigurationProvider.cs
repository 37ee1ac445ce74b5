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

    private TutorialConfigurationVO configuration;

    public TutorialConfigurationVO GetTutorialConfiguration()
    {
      // Loaded on first call and kept until unloaded.
      if (configuration == null)
      {
        configuration = ResourceManager.Get<TutorialConfigurationSO>(TutorialConfigurationPath).Configuration;
      }
      return configuration;
    }

    public void UnloadConfiguration()
    {
      configuration = null;
    }
  }
}
