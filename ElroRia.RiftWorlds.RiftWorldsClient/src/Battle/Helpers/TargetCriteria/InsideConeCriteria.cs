/*
 * A target must first pass an inner circle test on edge distance. Then the arc cosine of the
 * clamped dot product of facing and the offset to the target's centre must be at most half of
 * angleRadians. angleRadians is the full opening, so a value of π/2 accepts up to π/4 on either
 * side of facing.
 */
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers.TargetCriteria {
    internal class InsideConeCriteria : ITargetCriteria {
        private RVector3 position;
        private float angleRadians;
        private RVector3 facing;
        private readonly InsideCircleCriteria circleFilter;

        public InsideConeCriteria() {
            circleFilter = new InsideCircleCriteria();
        }

        public void Configure(RVector3 position, float radius, RVector3 facing, float angleRadians) {
            circleFilter.Configure(position, radius);
            this.position = position;
            this.facing = new RVector3(facing);
            this.angleRadians = angleRadians;
        }

        public bool TargetMatches(ITarget target) {
            if (circleFilter.TargetMatches(target)) {
                RVector3 directionToTarget = target.Position - position;

                float dotValue = RVector3.DotClamped(facing, directionToTarget);

                float angle = (float) Math.Acos(dotValue);
                return angle <= 0.5f*angleRadians;
            }

            return false;
        }
    }
}
