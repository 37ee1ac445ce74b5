/*
 * Prime day configuration provider that always returns a new empty dictionary. A
 * PrimeDayConfigurationService backed by it therefore finds no entry for any id, logs a warning
 * and returns null.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.Services.External.impl
{
    public class DummyPrimeDayConfigurationProvider : ExternalService, IPrimeDayConfigurationProvider
    {
        public Dictionary<int, PrimeDayConfigurationVO> GetPrimeDayConfigurations()
        {
            return new Dictionary<int, PrimeDayConfigurationVO>();
        }
    }
}
