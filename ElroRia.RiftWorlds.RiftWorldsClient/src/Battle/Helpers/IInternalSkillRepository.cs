/*
 * Adds an internal-only RegisterSkill to the public skill lookup, so only the assembly can add
 * skills through it.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers
{
    internal interface IInternalSkillRepository : ISkillRepository
    {
        #region '=== PUBLIC METHODS ==='

        void RegisterSkill(ISkillEntity skill);

        #endregion
    }
}
