/*
 * Matches targets that are not alive, so used as an exclusion it removes dead heroes.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers.TargetCriteria {
    internal class DeadHeroCriteria : ITargetCriteria {
        public bool TargetMatches(ITarget target) {
            return !target.IsAlive;
        }
    }
}
