/*
 * Matches targets whose centre lies within width of a segment that runs length units from position
 * along the normalized facing. For example, facing (2,0,0) and length 5 from the origin give a
 * segment ending at (5,0,0); a target at (3,1,0) is then 1 away and matches when width is 1.5.
 * Unlike the circle test, AgentRadius is not subtracted.
 */
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers.TargetCriteria {
    internal class InsideCapsuleCriteria : ITargetCriteria {
        private RVector3 position;
        private RVector3 facing;
        private float width;
        private float length;

        public void Configure(RVector3 position, float width, float length, RVector3 facing) {
            this.position = position;
            this.facing = new RVector3(facing);
            this.width = width;
            this.length = length;

        }

        public bool TargetMatches(ITarget target) {
            facing.Normalize();
            RVector3 segmentPosA = position;
            RVector3 segmentPosB = segmentPosA + (facing * length);

            float dist;
            RVector3 closestPointCapsuleSegment = RVector3.NearestVectorOnLineSegment(
                segmentPosA, segmentPosB, target.Position, out dist);

            float distance = RVector3.Distance(closestPointCapsuleSegment, target.Position);

            return distance <= width;
        }

    }
}
