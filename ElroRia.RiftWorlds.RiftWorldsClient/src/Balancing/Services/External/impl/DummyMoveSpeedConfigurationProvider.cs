/*
 * Implements IMoveSpeedConfigurationProvider without a data source. Each load returns a new empty
 * array, so callers get zero configurations rather than null.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl
{
    public class DummyMoveSpeedConfigurationProvider : ExternalService, IMoveSpeedConfigurationProvider
    {
        public MoveSpeedConfigurationVO[] LoadMoveSpeedConfigurations()
        {
            return new MoveSpeedConfigurationVO[0];
        }
    }
}
