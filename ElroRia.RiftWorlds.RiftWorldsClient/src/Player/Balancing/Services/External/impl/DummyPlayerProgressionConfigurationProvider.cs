/*
 * Provider that returns a new, empty level dictionary on each call. Wherever it serves
 * PlayerProgressionConfigurationService, no level is ever found.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Balancing.Services.External.impl
{
    public class DummyPlayerProgressionConfigurationProvider : ExternalService, IPlayerProgressionConfigurationProvider
    {
        public Dictionary<int, PlayerLevelConfigurationVO> GetPlayerLevelConfigurations()
        {
            return new Dictionary<int, PlayerLevelConfigurationVO>();
        }
    }
}
