/*
 * Supplies the configuration value objects for the PvE worlds as one read-only list.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.External.api
{
    public interface IPvEWorldConfigurationProvider
    {
        IReadyOnlyList<PvEWorldConfigurationVO> GetPvEWorlds();
    }
}
