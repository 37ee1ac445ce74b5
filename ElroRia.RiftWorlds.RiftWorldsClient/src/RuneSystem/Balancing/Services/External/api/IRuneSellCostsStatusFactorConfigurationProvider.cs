// ****************************************************************************
// Rune Sell cost status factor configuration provider
// ****************************************************************************
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api
{
    public interface IRuneSellCostsStatusFactorConfigurationProvider
    {
        /// <summary>
        /// Returns the status factors for rune sell costs as an array, kept in a provider of its
        /// own beside the position and star grade factors.
        /// </summary>
        RuneSellCostsStatusFactorVO[] GetRuneSellCostsStatusFactorConfigurations();
    }
}
