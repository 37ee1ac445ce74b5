/*
 * Extends IBattleHeroEntity with target state; UpdateTarget is the one mutator, while the current
 * target, HasTarget, preference and LastAttack are read-only.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces
{
    public interface IAttacker : IBattleHeroEntity
    {
        #region '=== PROPERTIES ==='

        ITarget CurrentTarget { get; }
        bool HasTarget { get; }
        AttackPreferences PreferredTargetType { get; }
        HeroHealthChangedVO LastAttack { get; }

        #endregion

        #region '=== PUBLIC METHODS ==='

        void UpdateTarget(ITarget target);

        #endregion
    }
}
