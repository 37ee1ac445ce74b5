/*
 * Skill configuration provider with no data: GetSkillConfigurations returns a new empty dictionary
 * on each call, and EnsureLoaded has nothing to load, so it returns at once.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl
{
    public class DummySkillConfigurationProvider : ExternalService, ISkillConfigurationProvider
    {
        //----------------------------------------------------------------------
        Dictionary<int, SkillConfigurationVO> ISkillConfigurationProvider.GetSkillConfigurations()
        {
            return new Dictionary<int, SkillConfigurationVO>();
        }
        //----------------------------------------------------------------------
        public void EnsureLoaded()
        {
        }
        //----------------------------------------------------------------------
    }
}
