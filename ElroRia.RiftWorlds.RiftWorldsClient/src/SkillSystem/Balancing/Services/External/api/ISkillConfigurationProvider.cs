/*
 * Gives skill configurations keyed by an integer; EnsureLoaded lets a caller force loading ahead
 * of reading the dictionary.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.Services.External.api
{
    public interface ISkillConfigurationProvider
    {
        Dictionary<int, SkillConfigurationVO> GetSkillConfigurations();

        void EnsureLoaded();
    }
}
