/*
 * Implements IGachaConfigurationProvider by returning a new empty dictionary on each call. With
 * it, GachaConfigurationService lists no ticket names, maps every name to -1 and logs an error on
 * each lookup.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Services.External.api;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Services.External.impl
{
    public class DummyGachaConfigurationProvider : ExternalService, IGachaConfigurationProvider
    {
        Dictionary<int, GachaTicketConfigurationVO> IGachaConfigurationProvider.GetTicketConfigurations()
        {
            return new Dictionary<int, GachaTicketConfigurationVO>();
        }
    }
}
