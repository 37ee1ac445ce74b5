/*
 * Transition contexts handed to the result screens. The abstract base holds the values common to
 * every battle result, and each subclass fixes BattleType. The PvP variant adds the old rank, the
 * new rank and the defeated heroes. All setters are internal, so only this assembly fills them.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Helpers.Context
{
	public abstract class ResultScreenContext : TransitionContext
	{
		public abstract BattleNatures BattleType { get; }

		public int Stars { get; internal set; }

		public RewardVO Reward { get; internal set; }

		public bool HasPlayerWon { get; internal set; }

		public HeroVO LeaderHero { get; internal set; }
	}

	public class PvPResultScreenContext : ResultScreenContext
	{
		public override BattleNatures BattleType
		{
			get { return BattleNatures.PvP; }
		}

		public PvPRankVO NewRank { get; internal set; }

		public PvPRankVO OldRank { get; internal set; }

		public IReadyOnlyList<HeroVO> HeroesDefeated { get; internal set; }
	}
}
