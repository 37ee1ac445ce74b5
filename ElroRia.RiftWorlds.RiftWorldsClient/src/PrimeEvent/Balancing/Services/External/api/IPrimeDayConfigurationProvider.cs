/*
 * Returns prime day configurations in a Dictionary keyed by int, a mutable collection type rather
 * than a read-only view.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.Services.External.api
{
    public interface IPrimeDayConfigurationProvider
    {
        #region '=== PUBLIC METHODS ==='

        Dictionary<int, PrimeDayConfigurationVO> GetPrimeDayConfigurations();

        #endregion
    }
}
