using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Balancing.Services.External.api
{
    public interface ICameraConfigurationProvider
    {
        /// <summary>
        /// Returns a dictionary of camera priority configurations with their ids as key
        /// </summary>
        Dictionary<int, HeroCameraPriorityConfigurationVO> GetCameraPriorityConfigurations();
    }
}
