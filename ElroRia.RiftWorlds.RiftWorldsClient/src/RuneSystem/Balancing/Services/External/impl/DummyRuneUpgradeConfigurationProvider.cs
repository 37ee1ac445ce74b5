/*
 * Implements the rune upgrade configuration provider interface with a single configuration object
 * that holds only the values its default constructor sets.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Common.Balancing.External.api.Provider;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.External.api.Provider;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.impl
{
    public class DummyRuneUpgradeConfigurationProvider: ExternalService, IRuneUpgradeConfigurationProvider
    {
        public RuneUpgradeConfigurationVO GetRuneUpgradeConfiguration()
        {
            // A new object is built on every call, so changes made by one caller are not seen by
            // the next.
            return new RuneUpgradeConfigurationVO();
        }
    }
}
