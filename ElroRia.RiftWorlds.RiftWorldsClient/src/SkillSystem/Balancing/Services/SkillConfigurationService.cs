/*
 * Answers skill lookups by id by fetching the provider's table on every access; nothing is cached.
 * GetSkillConfiguration logs an error and returns null on a miss. TryGetSkillConfiguration and
 * IsValidSkillId report a miss silently.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;

namespace ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.Services
{
    public class SkillConfigurationService : BaseService
    {
        private Dictionary<int, SkillConfigurationVO> skillConfigurations
        {
            get
            {
                var iSkillConfigurationProvider = ExternalDependenciesRegistry
                    .Get<ISkillConfigurationProvider>();
                var configs = iSkillConfigurationProvider.GetSkillConfigurations();
                return configs;
            }
        }

        public SkillConfigurationVO GetSkillConfiguration( int skillId )
        {
            SkillConfigurationVO skill = null;

			// On a miss, TryGetValue sets skill to null, so the method logs an error and then
			// returns null.
			if ( !this.skillConfigurations.TryGetValue( skillId, out skill ) )
			{
				Log.Error( LogCategory.Data, 1, string.Format( "[SkillConfigurationService] No balancing data for the skill '{0}' found!", skillId ) );
			}

            return skill;
        }

        public bool TryGetSkillConfiguration( int skillId, out SkillConfigurationVO skillConfiguration)
        {
            // On a miss, skillConfiguration comes back null and nothing is logged, so use this
            // method or IsValidSkillId when a miss is expected.
            if (this.skillConfigurations.TryGetValue(skillId, out skillConfiguration))
            {
                return true;
            }

            return false;
        }

        public bool IsValidSkillId( int skillId )
        {
            return this.skillConfigurations.ContainsKey( skillId );
        }
    }
}
