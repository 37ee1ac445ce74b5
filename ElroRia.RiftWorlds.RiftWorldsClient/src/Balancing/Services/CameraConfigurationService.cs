/*
 * Looks up camera priority settings for each hero from the camera configuration provider in the
 * external dependency registry. It answers priority queries for a hero, a trigger type and a bone
 * name. Nothing is cached, so every lookup asks the provider for its dictionary again.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.Communication.Manage;
using System.Collections.Generic;

using ElroRia.RiftWorlds.GeneralUtilities.Logging;

using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services
{
    public class CameraConfigurationService : BaseService
    {
        /// <summary>
        /// Each read resolves the provider and calls it again, so the service keeps no dictionary
        /// field of its own.
        /// </summary>
        private Dictionary<int, HeroCameraPriorityConfigurationVO> heroCameraPriorities
        {
            get
            {
                return ExternalDependenciesRegistry.Get<ICameraConfigurationProvider>().GetCameraPriorityConfigurations();
            }
        }

        public HeroCameraPriorityConfigurationVO GetHeroPriorityConfiguration(int heroId)
        {
            HeroCameraPriorityConfigurationVO heroCameraPriorityConfiguration;
            if (!heroCameraPriorities.TryGetValue(heroId, out heroCameraPriorityConfiguration))
            {
                // A missing hero gets HeroCameraPriorityConfigurationVO.Empty instead of the null
                // out value, and is logged only as a warning.
                heroCameraPriorityConfiguration = HeroCameraPriorityConfigurationVO.Empty;
                Log.Warning(LogCategory.ServiceLayer, 1,
                            string.Format("[CameraConfigurationService] No hero priority configuration found for hero '{0}'",
                                           heroId));
            }
            return heroCameraPriorityConfiguration;
        }

        public int GetPriority(int heroId, CameraTriggerTypes triggerType, string boneName)
        {
            // Unknown heroes are answered by the Empty configuration's own GetPriority.
            return GetHeroPriorityConfiguration(heroId).GetPriority(triggerType, boneName);
        }
    }
}
