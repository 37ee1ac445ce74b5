/*
 * Gathers candidate targets and narrows them down to one pick. The methods share matchingTargets:
 * GatherHeroes fills it for a team, ApplyExclusionCriteria drops every candidate that any added
 * criterion matches, and ClosestTargetTo or ClosestInDirection choose from what remains. Clear
 * empties both the candidates and the criteria.
 */
using System;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers.TargetCriteria;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.StatusEffects.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers {
    internal class TargetCollector {
        /// <summary>
        /// Distance band within which ClosestInDirection treats two targets as equally near and
        /// lets the smaller angle decide.
        /// </summary>
        private const float distanceThreshold = 0.3f;
        private readonly InternalList<ITargetCriteria> exclusionCriteria;
        private readonly InternalList<ITarget> matchingTargets;

        public TargetCollector() {
            matchingTargets = new InternalList<ITarget>(18);
            exclusionCriteria = new InternalList<ITargetCriteria>(5);
        }

        public InternalList<ITarget> MatchingTargets {
            get { return matchingTargets; }
        }


        public void Clear() {
            matchingTargets.Clear();
            exclusionCriteria.Clear();
        }


        public void AddExclusionCriteria(ITargetCriteria filter) {
            exclusionCriteria.Add(filter);
        }


        /// <summary>
        /// Criteria act as exclusions: a target is removed as soon as one criterion matches it. The
        /// loop runs backwards so that RemoveAt does not shift entries that have not been visited
        /// yet.
        /// </summary>
        public void ApplyExclusionCriteria() {
            for (var i = matchingTargets.Count - 1; i >= 0; i--) {
                ITarget target = matchingTargets[i];
                for (int j = 0; j < exclusionCriteria.Count; j++) {
                    if (exclusionCriteria[j].TargetMatches(target)) {
                        matchingTargets.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// This method does not clear matchingTargets itself; it hands the list to the service to
        /// fill.
        /// </summary>
        public void GatherHeroes(Teams team) {
            ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroes(team, matchingTargets);
        }


        /// <summary>
        /// Compares edge distances from DistanceHelper and returns null for an empty list. Because
        /// the comparison is &lt;= and the loop runs backwards, a tie goes to the lower index.
        /// </summary>
        public ITarget ClosestTargetTo(RVector3 position) {
            ITarget closestTarget = null;
            float closestDistanceSqr = float.MaxValue;

            for (int i = matchingTargets.Count - 1; i >= 0; i--) {
                ITarget target = matchingTargets[i];
                float distanceSqr = DistanceHelper.GetDistanceToEntity(position, target);
                if (distanceSqr <= closestDistanceSqr) {
                    closestTarget = target;
                    closestDistanceSqr = distanceSqr;
                }
            }

            return closestTarget;
        }


        /// <summary>
        /// The first target visited is picked because closestDistance starts at MaxValue. After
        /// that, a candidate replaces the pick if it is more than 0.3 nearer, or if it is within
        /// 0.3 and at a smaller angle. For example, a best at 4.0 with angle 30 loses to a target
        /// at 4.2 with angle 10, and the best distance becomes 4.2. Centre distances are used, not
        /// radii.
        /// </summary>
        public ITarget ClosestInDirection(RVector3 position, RVector3 seekerForward) {
            float smallestAngle = 180;

            float closestDistance = float.MaxValue;
            ITarget closest = null;
            for (int i = matchingTargets.Count - 1; i >= 0; i--) {
                ITarget currentTarget = matchingTargets[i];

                float angle = RVector3.Angle(seekerForward, currentTarget.Position - position);
                float distance = RVector3.Distance(position, currentTarget.Position);
                float difference = Math.Abs(distance - closestDistance);
                if (difference <= distanceThreshold && angle < smallestAngle ||
                    distance < closestDistance && difference > distanceThreshold) {
                    closestDistance = distance;
                    closest = currentTarget;

                    smallestAngle = angle;
                }
            }

            return closest;
        }
    }
}
