/*
 * Predicate contract: IsFullfilled returns a bool for a given ITarget.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces
{
    public interface ISkillExecutionRule
    {
        #region '=== PUBLIC METHODS ==='

        bool IsFullfilled(ITarget target);

        #endregion
    }
}
