/*
 * Returns ticket configurations in a Dictionary keyed by int, a collection type that lets callers
 * edit it.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Services.External.api
{
    public interface IGachaConfigurationProvider
    {
        #region '=== PUBLIC METHODS ==='

        Dictionary<int, GachaTicketConfigurationVO> GetTicketConfigurations();

        #endregion
    }
}
