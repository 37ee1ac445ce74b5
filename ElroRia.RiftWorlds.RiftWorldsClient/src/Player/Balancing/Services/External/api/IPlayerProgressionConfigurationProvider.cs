/*
 * Returns player level configurations in a Dictionary keyed by int, a collection type that lets
 * callers edit it.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Balancing.Services.External.api
{
    public interface IPlayerProgressionConfigurationProvider
    {
        #region '=== PUBLIC METHODS ==='

        Dictionary<int, PlayerLevelConfigurationVO> GetPlayerLevelConfigurations();

        #endregion
    }
}
