/*
 * Supplies camera priority configurations as a new, empty dictionary on each call. When this
 * provider is the one registered, the camera configuration service falls back to its Empty setting
 * for every hero.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl
{
    public class DummyCameraConfigurationProvider : ExternalService, ICameraConfigurationProvider
    {
        public System.Collections.Generic.Dictionary<int, HeroCameraPriorityConfigurationVO> GetCameraPriorityConfigurations()
        {
            return new Dictionary<int, HeroCameraPriorityConfigurationVO>();
        }
    }
}
