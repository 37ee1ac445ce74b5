// ****************************************************************************
// Rune Sell cost Factor configuration provider
// ****************************************************************************
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api
{
    public interface IRuneSellCostsPositionFactorConfigurationProvider
    {
        /// <summary>
        /// Returns the position factors for rune sell costs as an array, one of several separate
        /// tables beside the set, star grade and status ones.
        /// </summary>
        RuneSellCostsPositionFactorVO[] GetRuneSellCostsPositionFactorConfigurations();
    }
}
