/*
 * Hero provider that returns a new, empty table on every call. Through it, every
 * HeroConfigurationService lookup misses, logs an error and returns null.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services.External.impl 
{
    public class DummyHeroConfigurationProvider : ExternalService, IHeroConfigurationProvider {
        public Dictionary<int, HeroConfigurationVO> GetHeroConfigurations() {
            return new Dictionary<int, HeroConfigurationVO>();
        }
    }

}
