/*
 * Skill store for one hero. Skills are kept in a list in registration order, and a category set
 * allows a quick check before that list is scanned. A lookup returns the first registered skill of
 * a category, and the whole list can be handed out read-only.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers
{
    class HeroSkillRepository : IInternalSkillRepository, ISkillRepository
    {
        readonly HashSet<SkillCategory> availableSkillCategories;
        /// <summary>
        /// Order matters: TryGetSkill returns the first match, so when two skills share a category,
        /// the one registered earlier wins.
        /// </summary>
        readonly IList<ISkillEntity> skills;

        internal HeroSkillRepository()
        {
            availableSkillCategories = new HashSet<SkillCategory>();
            skills = new List<ISkillEntity>();
        }
        
        #region ISkillRepository implementation

        public bool ContainsSkill(SkillCategory category)
        {
            return this.availableSkillCategories.Contains(category);
        }

        public  bool TryGetSkill(SkillCategory category, out ISkillEntity skillEntity)
        {
            // The set check skips the scan for categories that were never registered. When there
            // is no match, the out value is set to null and the method returns false.
            if(availableSkillCategories.Contains(category))
            {
                for (var i = 0; i < skills.Count; i++)
                {
                    var skill = skills[i];
                    if(skill.Category == category)
                    {
                        skillEntity = skill;
                        return true;
                    }
                }
            }

            skillEntity = null;
            return false;
        }

        public IReadyOnlyList<ISkillEntity> GetSkills()
        {
            return this.skills.ToReadOnly();
        }

        #endregion

        #region IInternalSkillRepository implementation

        public void RegisterSkill(ISkillEntity skill)
        {
            // Adding a category that is already present leaves the set unchanged, but the new
            // skill is still appended to the list.
            availableSkillCategories.Add(skill.Category);
            skills.Add(skill);
        }

        #endregion

        internal void Clear()
        {
            this.skills.Clear();
        }
    }
}
