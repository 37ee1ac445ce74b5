// ****************************************************************************
//  Provides configuration vos for rune drops.
// ****************************************************************************

using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api
{
    public interface IRuneDropConfigConfigurationProvider
    {
        /// <summary>
        /// Returns the rune drop configuration value objects as a plain array; no lookup by key is
        /// offered, so callers search the array themselves.
        /// </summary>
        RuneDropConfigVO[] GetRuneDropConfigConfigurations();
    }
}
