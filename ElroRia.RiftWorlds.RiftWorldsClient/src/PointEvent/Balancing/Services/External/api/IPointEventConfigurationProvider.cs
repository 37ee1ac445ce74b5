/*
 * Returns point event configurations keyed by int as a read-only dictionary, unlike the plain
 * Dictionary returned by the prime day provider.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.VOs;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.Services.External.api
{
    public interface IPointEventConfigurationProvider
    {
        #region '=== PUBLIC METHODS ==='

        IReadOnlyDictionary<int, PointEventConfigurationVO> GetPointEventConfigurations();

        #endregion
    }
}
