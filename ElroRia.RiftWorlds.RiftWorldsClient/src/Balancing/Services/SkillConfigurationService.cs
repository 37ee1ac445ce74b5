/*
 * Answers skill balancing lookups against the map from the registered skill provider, fetched anew
 * on each property read. An unknown id throws in the strict lookup, yields false with a default
 * out value in the try variant, and false from the validity check.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services
{
	public class SkillConfigurationService : BaseService
	{
		private Dictionary<int, SkillConfigurationVO> skillConfigurations => ExternalDependenciesRegistry.Get<ISkillConfigurationProvider>().GetSkillConfigurations();

		public SkillConfigurationVO GetSkillConfiguration(int skillId)
		{
			SkillConfigurationVO value;
			if (skillConfigurations.TryGetValue(skillId, out value))
			{
				return value;
			}
			throw new Exception($"[SkillConfigurationService] No balancing data for the skill '{skillId}' found!");
		}

		public bool TryGetSkillConfiguration(int skillId, out SkillConfigurationVO skillConfiguration)
		{
			if (skillConfigurations.TryGetValue(skillId, out skillConfiguration))
			{
				return true;
			}
			return false;
		}

		public bool IsValidSkillId(int skillId)
		{
			return skillConfigurations.ContainsKey(skillId);
		}
	}
}
