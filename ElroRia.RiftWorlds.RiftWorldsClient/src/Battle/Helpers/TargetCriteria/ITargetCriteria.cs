/*
 * Internal predicate contract that reports whether one ITarget satisfies a criterion, so filters
 * can be passed around as objects.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers.TargetCriteria
{
    internal interface ITargetCriteria
    {
        #region '=== PUBLIC METHODS ==='

        bool TargetMatches(ITarget target);

        #endregion
    }
}
