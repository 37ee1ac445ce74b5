// ****************************************************************************
// Rune Upgrade Configurations provider
// ****************************************************************************
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api
{
    public interface IRuneUpgradeConfigurationProvider
    {
        /// <summary>
        /// Returns one upgrade configuration object rather than an array, unlike the other rune
        /// providers, so all rune upgrade balancing comes from a single value object.
        /// </summary>
        RuneUpgradeConfigurationVO GetRuneUpgradeConfiguration();
    }
}
