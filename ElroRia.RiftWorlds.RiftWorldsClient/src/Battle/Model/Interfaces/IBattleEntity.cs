/*
 * Contract for a combatant in battle that joins the healing, damage, balancing and attribute
 * interfaces, and adds a team, a position, an agent radius, an in-game id, hero and attack types,
 * and whether it has an ultimate skill.
 */
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;


namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces
{
	public interface IBattleEntity : IHealable, IDamagable, IBalanceEntity, IBattleAttributeOwner
	{
		// Team
		Teams Team { get; }

		// Position
		RVector3 Position { get; }

		// Physics
		float AgentRadius { get; }

		// Ingame unique id
		int InGameId { get; }

		// HeroType
		HeroTypes HeroType { get; }

		// AttackType
		AttackTypes AttackType { get; }

		// SkillEvolution
		bool HasUltimateSkill { get; }
	}
}
