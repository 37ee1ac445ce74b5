/*
 * Matches when the target's edge distance from position (centre distance minus AgentRadius) is at
 * most radius. For example, a centre 3.2 away with AgentRadius 0.5 gives 2.7, which is inside a
 * radius of 3.
 */
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers.TargetCriteria {
    internal class InsideCircleCriteria : ITargetCriteria {
        private RVector3 position;
        private float radius;

        public void Configure(RVector3 position, float radius) {
            this.position = position;
            this.radius = radius;
        }

        public bool TargetMatches(ITarget target) {
            return DistanceHelper.GetDistanceToEntity(position, target) <= radius;
        }
    }
}
