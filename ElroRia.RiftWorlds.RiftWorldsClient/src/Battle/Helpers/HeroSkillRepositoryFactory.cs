/*
 * Builds a hero's skill repository from its metadata. Configured hero skills are registered first,
 * then the skill of each active rune set that has one. Hero skill ids are resolved through the
 * injected SkillConfigurationService, and ids with no configuration are skipped without error.
 * Because the repository returns the first skill of a category, a hero skill shadows a rune-set
 * skill of the same category.
 */
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Entities.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers
{
    public class HeroSkillRepositoryFactory
    {
        readonly SkillConfigurationService skillConfigurationService;
        public HeroSkillRepositoryFactory(SkillConfigurationService skillConfigurationService)
        {
            this.skillConfigurationService = skillConfigurationService;
        }

        public ISkillRepository CreateHeroSkillRepository(IHeroMetaData metaData)
        {
            var skillRepository = new HeroSkillRepository();
            AddHeroSkills(skillRepository, metaData.Skills, metaData.IsLeader);
            AddRuneSetSkills(skillRepository, metaData.ActiveRuneSets);
            return skillRepository;
        }

        private void AddRuneSetSkills(HeroSkillRepository skillRepository, IReadyOnlyList<IRuneSetEntity> activeRuneSets)
        {
            for (var i = 0; i < activeRuneSets.Count; i++)
            {
                var runeSet = activeRuneSets[i];
                // Rune sets without a skill add nothing.
                if (runeSet.HasSkill)
                {
                    skillRepository.RegisterSkill(runeSet.Skill);
                }
            }
        }

        private void AddHeroSkills(HeroSkillRepository skillRepository, InternalList<SkillVO> skills, bool isLeader)
        {
            for (var i = 0; i < skills.Count; i++)
            {
                var skill = skills[i];
                if (skillConfigurationService.TryGetSkillConfiguration(skill.Id ,out SkillConfigurationVO skillConfiguration))
                {
                    // Leader-category skills are kept only for leaders. For example, skills [A
                    // (Leader), B (another category)] with isLeader false register only B.
                    if(skillConfiguration.Category != SkillCategory.Leader || isLeader)
                    {
                        ISkillEntity skillEntity = new SkillEntity(skill, skillConfiguration);
                        skillRepository.RegisterSkill(skillEntity);
                    }
                }                 
            }
        }
    }
}
