/*
 * Read access to skills keyed by SkillCategory: a presence test, a Try-pattern fetch, and the full
 * list as the project's IReadyOnlyList.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers
{
    public interface ISkillRepository
    {
        #region '=== PUBLIC METHODS ==='

        bool ContainsSkill(SkillCategory category);
        /// <summary>
        /// Try pattern: check the returned bool before using skillEntity.
        /// </summary>
        bool TryGetSkill(SkillCategory category, out ISkillEntity skillEntity);
        IReadyOnlyList<ISkillEntity> GetSkills();

        #endregion
    }
}
