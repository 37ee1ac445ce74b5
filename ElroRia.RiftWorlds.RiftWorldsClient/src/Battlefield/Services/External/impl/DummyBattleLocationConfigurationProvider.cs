/*
 * Implements IBattleLocationConfigurationProvider without a data source. Each load returns a new
 * empty array, so callers get zero locations rather than null.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.impl
{
    public class DummyBattleLocationConfigurationProvider : ExternalService, IBattleLocationConfigurationProvider
    {
        public BattleLocationConfigurationVO[] LoadBattleLocations()
        {
            return new BattleLocationConfigurationVO[0];
        }
    }
}
