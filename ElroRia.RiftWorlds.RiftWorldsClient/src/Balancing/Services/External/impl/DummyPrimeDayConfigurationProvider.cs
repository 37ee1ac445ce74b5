/*
 * Returns a new, empty prime day dictionary on each call, so PrimeDayConfigurationService logs an
 * error and returns null for any id while this provider is registered.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl
{
    public class DummyPrimeDayConfigurationProvider : ExternalService, IPrimeDayConfigurationProvider
    {

        public Dictionary<int, PrimeDayConfigurationVO> GetPrimeDayConfigurations()
        {
            return new Dictionary<int, PrimeDayConfigurationVO>();
        }
    }
}
