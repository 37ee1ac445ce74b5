/*
 * One battle hero contract built from healing, damage, balancing, attribute and skill interfaces,
 * adding identity, team, position and navigation radius.
 */
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces
{
    public interface IBattleHeroEntity : IHealable, IDamagable, IBalanceEntity, IBattleAttributeOwner, ISkillUser
    {
        #region '=== PROPERTIES ==='

        float AgentRadius { get; }
        /// <summary>
        /// An int id, separate from the long HeroId that HeroIdVO carries beside its own InGameId.
        /// </summary>
        int InGameId { get; }
        HeroTypes HeroType { get; }
        AttackTypes AttackType { get; }
        Teams Team { get; }
        RVector3 Position { get; }

        #endregion
    }
}
