/*
 * Negates the wrapped criterion, so used as an exclusion it keeps only the targets the inner one
 * matches; an inverted circle, for example, removes targets outside the circle.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers.TargetCriteria {
    internal class InvertCriteria : ITargetCriteria {
        private ITargetCriteria filter;

        public void Configure(ITargetCriteria filter) {
            this.filter = filter;
        }

        public bool TargetMatches(ITarget target) {
            return !filter.TargetMatches(target);
        }
    }
}
