/*
 * Gives the tutorial configuration object and can unload it again.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services.Externals.api
{
    public interface ITutorialConfigurationProvider
    {
        TutorialConfigurationVO GetTutorialConfiguration();

        void UnloadConfiguration();
    }
}
