/*
 * Hands out reusable target criteria from seven SimplePools, one per criterion type, each created
 * with an initial size of 1. Every factory method takes an instance with Get and configures it
 * from its arguments before returning it, so the caller receives a ready criterion.
 * DeadHeroCriteria carries no state and needs no setup. ReturnAll hands the instances of every
 * pool back together.
 */
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers.TargetCriteria {
    internal class TargetCriteriaPool {
        private readonly SimplePool<DeadHeroCriteria> deadHeroCriteriaPool;
        private readonly SimplePool<HeroTypeCriteria> heroTypeCriteriaPool;
        private readonly SimplePool<InsideCircleCriteria> insideCircleCriteriaPool;
        private readonly SimplePool<InsideConeCriteria> insideConeCriteriaPool;
        private readonly SimplePool<InsideCapsuleCriteria> insideCapsuleCriteriaPool;
        private readonly SimplePool<InvertCriteria> invertCriteriaPool;
        private readonly SimplePool<TargetMatchCriteria> targetMatchCriteriaPool;

        public TargetCriteriaPool() {
            deadHeroCriteriaPool = new SimplePool<DeadHeroCriteria>(1);
            heroTypeCriteriaPool = new SimplePool<HeroTypeCriteria>(1);
            insideCircleCriteriaPool = new SimplePool<InsideCircleCriteria>(1);
            insideConeCriteriaPool = new SimplePool<InsideConeCriteria>(1);
            insideCapsuleCriteriaPool = new SimplePool<InsideCapsuleCriteria>(1);
            invertCriteriaPool = new SimplePool<InvertCriteria>(1);
            targetMatchCriteriaPool = new SimplePool<TargetMatchCriteria>(1);
        }


        /// <summary>
        /// Criteria obtained before this call should be dropped with it: each factory method
        /// reconfigures whatever Get returns, so an instance that is handed out again would change
        /// under an old holder.
        /// </summary>
        public void ReturnAll() {
            deadHeroCriteriaPool.RetunAllToPool();
            heroTypeCriteriaPool.RetunAllToPool();
            insideCircleCriteriaPool.RetunAllToPool();
            insideConeCriteriaPool.RetunAllToPool();
            insideCapsuleCriteriaPool.RetunAllToPool();
            invertCriteriaPool.RetunAllToPool();
            targetMatchCriteriaPool.RetunAllToPool();
        }


        public DeadHeroCriteria DeadHeroCriteria() {
            return deadHeroCriteriaPool.Get();
        }


        public HeroTypeCriteria HeroTypeCriteria(HeroTypes type) {
            HeroTypeCriteria filter = heroTypeCriteriaPool.Get();
            filter.Configure(type);
            return filter;
        }


        public InsideCircleCriteria InsideCircleCriteria(RVector3 position, float radius) {
            InsideCircleCriteria filter = insideCircleCriteriaPool.Get();
            filter.Configure(position, radius);
            return filter;
        }


        /// <summary>
        /// radius feeds the cone's inner edge-distance circle, while angleRadians is the full
        /// opening, not the half-angle.
        /// </summary>
        public InsideConeCriteria InsideConeCriteria(RVector3 position, float radius, RVector3 facing, float angleRadians) {
            InsideConeCriteria conefilter = insideConeCriteriaPool.Get();
            conefilter.Configure(position, radius, facing, angleRadians);
            return conefilter;
        }


        /// <summary>
        /// width is the allowed distance from the capsule's centre line, and length runs along
        /// facing from position.
        /// </summary>
        public InsideCapsuleCriteria InsideCapsuleCriteria(RVector3 position, float width, float length, RVector3 facing) {
            InsideCapsuleCriteria flter = insideCapsuleCriteriaPool.Get();
            flter.Configure(position, width, length, facing);
            return flter;
        }
        

        /// <summary>
        /// Only a reference to toInvert is stored, so that criterion must stay configured as long
        /// as the inverter is in use.
        /// </summary>
        public InvertCriteria InvertCriteria(ITargetCriteria toInvert) {
            InvertCriteria inverter = invertCriteriaPool.Get();
            inverter.Configure(toInvert);
            return inverter;
        }

        /// <summary>
        /// Matching compares references, so only this exact heroEntity instance is singled out.
        /// </summary>
        public TargetMatchCriteria TargetMatchCriteria(IBattleHeroEntity heroEntity) {
            TargetMatchCriteria match = targetMatchCriteriaPool.Get();
            match.Configure(heroEntity);
            return match;
        }
    }
}
