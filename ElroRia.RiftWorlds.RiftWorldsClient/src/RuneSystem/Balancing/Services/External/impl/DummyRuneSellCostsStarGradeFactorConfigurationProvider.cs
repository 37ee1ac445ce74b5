/*
 * Implements the rune sell cost star-grade factor provider interface by returning no entries, so
 * anything that reads it sees zero star-grade factors.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Common.Balancing.External.api.Provider;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.External.api.Provider;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.impl
{
    public class DummyRuneSellCostsStarGradeFactorConfigurationProvider: ExternalService, IRuneSellCostsStarGradeFactorConfigurationProvider
    {
        public RuneSellCostsStarGradeFactorVO[] GetRuneSellCostsStarGradeFactorConfigurations()
        {
            // A new zero-length array is returned on every call, never null, so iterating the
            // result simply does nothing.
            return new RuneSellCostsStarGradeFactorVO[0];
        }
    }
}
