/*
 * Returns zone configurations as the project's IReadyOnlyList, so consumers read them only through
 * this return type.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Services.External.api
{
    public interface IZoneConfigurationProvider
    {
        #region '=== PUBLIC METHODS ==='

        IReadyOnlyList<ZoneConfigurationVO>  GetZones();

        #endregion
    }
}
