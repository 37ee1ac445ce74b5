/*
 * Matches only the exact entity given to Configure by comparing references, so used as an
 * exclusion it removes just that one target.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers.TargetCriteria {
    internal class TargetMatchCriteria : ITargetCriteria {
        private IBattleHeroEntity targetToMatch;

        public void Configure(IBattleHeroEntity targetToMatch) {
            this.targetToMatch = targetToMatch;
        }

        public bool TargetMatches(ITarget target) {
            return targetToMatch == target;
        }
    }
}
