// ****************************************************************************
// Rune Sell cost starGrade factor configuration provider
// ****************************************************************************
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api
{
    public interface IRuneSellCostsStarGradeFactorConfigurationProvider
    {
        /// <summary>
        /// Returns the star grade factors for rune sell costs as an array; like the position and
        /// status factors, they come through a provider interface of their own.
        /// </summary>
        RuneSellCostsStarGradeFactorVO[] GetRuneSellCostsStarGradeFactorConfigurations();
    }
}
