/*
 * Supplies the rune sell cost entries per set as an array of value objects.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api
{
    public interface IRuneSellCostsSetConfigurationProvider
    {
        RuneSellCostsSetVO[] GetRuneSellCostsSetConfigurations();
    }
}
