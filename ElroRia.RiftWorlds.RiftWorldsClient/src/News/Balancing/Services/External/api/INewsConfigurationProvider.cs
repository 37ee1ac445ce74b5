/*
 * Returns news configurations keyed by int as a read-only dictionary type, so consumers only read
 * them through this interface.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.VOs;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.Services.External.api
{
    public interface INewsConfigurationProvider
    {
        #region '=== PUBLIC METHODS ==='

        IReadOnlyDictionary<int, NewsConfigurationVO> GetNewsConfigurations();

        #endregion
    }
}
