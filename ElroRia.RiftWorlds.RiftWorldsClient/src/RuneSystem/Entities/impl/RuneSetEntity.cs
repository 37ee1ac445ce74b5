/*
 * Builds a rune set's runtime view from its configuration. It copies the name and creates a
 * RuneSkillEntity only when SkillConfigurationService knows the configured skill id. It also
 * copies the effect type and value into a new RuneEffectVO.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Entities.impl;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Entities.impl
{
	public class RuneSetEntity : IRuneSetEntity
	{
		public string Name { get; private set; }
		public bool HasSkill { get { return Skill != null; } }
		public RuneEffectVO Effect { get; private set; }
		public ISkillEntity Skill { get; private set; }


		public RuneSetEntity(RuneSetVO configurationVo)
		{
			Name = configurationVo.Name;

			SkillConfigurationVO skillConfig;
			// When the lookup fails, Skill stays null and HasSkill reports false.
			if (ServiceRegistry.Get<SkillConfigurationService>().TryGetSkillConfiguration(configurationVo.SkillId, out skillConfig))
			{
				Skill = new RuneSkillEntity(skillConfig);	
			}
			
			Effect = new RuneEffectVO();

			Effect.EffectType = configurationVo.EffectType;
			Effect.EffectValue = configurationVo.EffectValue;
		}
	}
}
