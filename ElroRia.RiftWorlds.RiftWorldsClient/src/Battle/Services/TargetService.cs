/*
 * Answers battle targeting queries by filling a shared TargetCollector with the heroes of chosen
 * teams, adding exclusion criteria from a shared TargetCriteriaPool, applying them, and returning
 * what survives: a list, the target closest to a point, or the closest along a direction. Each
 * shape test (circle, cone, capsule) is added as an inverted inside-shape criterion, so anything
 * outside the shape is excluded. Every public query keeps the same order: clear collector and
 * pool, gather teams, add criteria, apply, then read the result. The collector and pool are fields
 * reused by every call, so queries share state and run one after another.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers.TargetCriteria;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services
{
    /// <summary>
    /// Offers the possibility to select ITargets in a battle
    /// Use the ServiceRegistry to access the service.
    /// </summary>
    public class TargetService : BaseService
    {
        // target collector
        private readonly TargetCollector collector = new TargetCollector();
        /// <summary>
        /// Hands out the criteria objects used by a query; ClearCollector returns all of them at
        /// once, so criteria built for one query are not kept for the next.
        /// </summary>
        private readonly TargetCriteriaPool pool = new TargetCriteriaPool();

        /// <summary>
        /// Maps a team to its opponent: Team1 gives Team2, Team2 gives Team1, and any other Teams
        /// value falls through to Team1.
        /// </summary>
        private static Teams GetEnemyTeam(Teams team)
        {
            switch(team)
            {
                case Teams.Team1:
                    return Teams.Team2;
                case Teams.Team2:
                    return Teams.Team1;
            }
            return Teams.Team1;
        }

        /// <summary>
        /// Runs first in every query so heroes and criteria gathered by an earlier query are
        /// dropped before new ones are added.
        /// </summary>
        private void ClearCollector()
        {
            collector.Clear();
            pool.ReturnAll();
        }

        /// <summary>
        /// Prepares, but does not apply, a circle query over the seeker's own team, the opposing
        /// team, both or neither; with both flags false nothing is gathered.
        /// </summary>
        private void BuildCircle(IBattleHeroEntity seeker, RVector3 position, float radius, bool includeAllies, bool includeEnemies, bool includeDeadHeroes = false)
        {
            ClearCollector();
            if (includeAllies)
            {
                collector.GatherHeroes(seeker.Team);
            }
            if (includeEnemies)
            {
                collector.GatherHeroes(GetEnemyTeam(seeker.Team));
            }

            if (!includeDeadHeroes)
            {
                collector.AddExclusionCriteria(pool.DeadHeroCriteria());
            }

            // Excluding the inverse of "inside the circle" keeps only targets inside it. Unlike
            // the cone and capsule queries, no TargetMatchCriteria for the seeker is added in
            // either circle setup.
            collector.AddExclusionCriteria(pool.InvertCriteria(pool.InsideCircleCriteria(position, radius)));
        }

        /// <summary>
        /// Same circle setup for one explicitly chosen team; the seeker parameter is accepted but
        /// not used in the body.
        /// </summary>
        private void BuildCircle(IBattleHeroEntity seeker, RVector3 position, float radius, Teams team, bool includeDeadHeroes = false)
        {
            ClearCollector();
            collector.GatherHeroes(team);
            if (!includeDeadHeroes)
            {
                collector.AddExclusionCriteria(pool.DeadHeroCriteria());
            }
            collector.AddExclusionCriteria(pool.InvertCriteria(pool.InsideCircleCriteria(position, radius)));
        }

        public InternalList<ITarget> GetTargetsInCircle(IBattleHeroEntity seeker, RVector3 position, float radius, bool includeAllies, bool includeEnemies, bool includeDeadHeroes = false)
        {
            BuildCircle(seeker, position, radius, includeAllies, includeEnemies, includeDeadHeroes);
            
            // Criteria only take effect once applied, so MatchingTargets is read after this call.
            collector.ApplyExclusionCriteria();

            return collector.MatchingTargets;
        }

        public InternalList<ITarget> GetTargetsInCircle(IBattleHeroEntity seeker, Teams team, RVector3 position, float radius, bool includeDeadHeroes = false)
        {
            BuildCircle(seeker, position, radius, team, includeDeadHeroes);

            collector.ApplyExclusionCriteria();

            return collector.MatchingTargets;
        }

        /// <summary>
        /// Filters as the team-based circle query does, then picks from the remaining targets the
        /// one closest to the circle's centre.
        /// </summary>
        public ITarget GetNearestTargetInCircle(IBattleHeroEntity seeker, Teams team, RVector3 position, float radius, bool includeDeadHeroes = false)
        {
            BuildCircle(seeker, position, radius, team, includeDeadHeroes);
            collector.ApplyExclusionCriteria();

            return collector.ClosestTargetTo(position);
        }

        /// <summary>
        /// Searches the whole team with no distance limit, dropping dead heroes unless included and
        /// anything matched by the seeker criterion, then returns the target closest to position.
        /// </summary>
        public ITarget GetNearestTarget(IBattleHeroEntity seeker, Teams team, RVector3 position, bool includeDeadHeroes = false)
        {
            ClearCollector();

            collector.GatherHeroes(team);
            if (!includeDeadHeroes)
            {
                collector.AddExclusionCriteria(pool.DeadHeroCriteria());
            }
            collector.AddExclusionCriteria(pool.TargetMatchCriteria(seeker));
            collector.ApplyExclusionCriteria();

            return collector.ClosestTargetTo(position);
        }

        public InternalList<ITarget> GetEnemiesInCircle(IBattleHeroEntity seeker, RVector3 position, float radius, bool includeDeadHeroes = false)
        {
            // Shortcut for the team-based circle query with the seeker's opponent as the team.
            BuildCircle(seeker, position, radius, GetEnemyTeam(seeker.Team), includeDeadHeroes);
            
            collector.ApplyExclusionCriteria();

            return collector.MatchingTargets;
        }

        /// <summary>
        /// Gathers heroes as the circle query does, excludes dead heroes unless included and
        /// anything matched by the seeker criterion, and keeps only targets inside the cone at
        /// position along facing, with the given radius and an angle in radians.
        /// </summary>
        public InternalList<ITarget> GetTargetsInCone(IBattleHeroEntity seeker, RVector3 position, RVector3 facing, float radius, float angleRadians, bool includeAllies, bool includeEnemies, bool includeDeadHeroes = false)
        {
            ClearCollector();

            if (includeAllies)
            {
                collector.GatherHeroes(seeker.Team);
            }
            if (includeEnemies)
            {
                collector.GatherHeroes(GetEnemyTeam(seeker.Team));
            }

            if (!includeDeadHeroes)
            {
                collector.AddExclusionCriteria(pool.DeadHeroCriteria());
            }

            collector.AddExclusionCriteria(pool.TargetMatchCriteria(seeker));
            collector.AddExclusionCriteria(pool.InvertCriteria(pool.InsideConeCriteria(position, radius, facing, angleRadians)));

            collector.ApplyExclusionCriteria();

            return collector.MatchingTargets;
        }

        /// <summary>
        /// Same flow as the cone query, with the shape described by width and length along facing
        /// from position.
        /// </summary>
        public InternalList<ITarget> GetTargetsInCapsule(IBattleHeroEntity seeker, RVector3 position, RVector3 facing, float width, float length, bool includeAllies, bool includeEnemies, bool includeDeadHeroes = false)
        {
            ClearCollector();

            if (includeAllies)
            {
                collector.GatherHeroes(seeker.Team);
            }
            if (includeEnemies)
            {
                collector.GatherHeroes(GetEnemyTeam(seeker.Team));
            }

            if (!includeDeadHeroes)
            {
                collector.AddExclusionCriteria(pool.DeadHeroCriteria());
            }

            collector.AddExclusionCriteria(pool.TargetMatchCriteria(seeker));
            collector.AddExclusionCriteria(pool.InvertCriteria(pool.InsideCapsuleCriteria(position, width, length, facing)));

            collector.ApplyExclusionCriteria();

            return collector.MatchingTargets;
        }

        /// <summary>
        /// Searches only the seeker's team, dropping dead heroes unless included, anything matched
        /// by the seeker criterion and heroes of excludedHeroTypes, then picks the closest
        /// remaining ally along seekerForward from the seeker's own position.
        /// </summary>
        public ITarget GetClosestAllyInEnemyDirection(IBattleHeroEntity seeker, RVector3 seekerForward, HeroTypes excludedHeroTypes, bool includeDeadHeroes = false)
        {
            ClearCollector();
            
            collector.GatherHeroes(seeker.Team);
            if (!includeDeadHeroes)
            {
                collector.AddExclusionCriteria(pool.DeadHeroCriteria());
            }
            collector.AddExclusionCriteria(pool.TargetMatchCriteria(seeker));
            collector.AddExclusionCriteria(pool.HeroTypeCriteria(excludedHeroTypes));

            collector.ApplyExclusionCriteria();

            return collector.ClosestInDirection(seeker.Position, seekerForward);
        }
    }
}
