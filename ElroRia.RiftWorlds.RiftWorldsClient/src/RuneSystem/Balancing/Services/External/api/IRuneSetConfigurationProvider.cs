// ****************************************************************************
// RuneSet configuration provider
// ****************************************************************************
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api
{
    public interface IRuneSetConfigurationProvider
    {
        /// <summary>
        /// Returns the rune set configurations as an array of value objects, with no lookup by set
        /// id, so callers search the array.
        /// </summary>
        RuneSetVO[] GetRuneSetConfigurations();
    }
}
