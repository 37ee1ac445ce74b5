/*
 * Returns a newly constructed TutorialConfigurationVO on every call. Its arrays stay null and its
 * coordinates 0. Unloading does nothing.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services.Externals.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services.Externals.impl
{
  public class DummyTutorialConfigurationProvider : ExternalService, ITutorialConfigurationProvider
  {
    public TutorialConfigurationVO GetTutorialConfiguration()
    {
      return new TutorialConfigurationVO();
    }

    public void UnloadConfiguration()
    {
    }
  }
}
