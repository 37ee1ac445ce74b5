/*
 * Supplies an empty read-only list of zone configurations, so a BattleZoneService fed by it holds
 * no zones and answers every GetZone call with an InvalidZoneEntity.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Services.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Services.External.impl
{
    public class DummyZoneConfigurationProvider : ExternalService, IZoneConfigurationProvider
    {
        public IReadyOnlyList<ZoneConfigurationVO> GetZones()
        {
            return new ZoneConfigurationVO[0].AsReadOnly();
        }
    }
}
