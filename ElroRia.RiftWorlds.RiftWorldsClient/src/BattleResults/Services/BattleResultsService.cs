/*
 * Builds the per-hero XP data for the result screen. The battle's XP reward is split evenly across
 * the heroes in the battle log's player team, rounding up. The current team, sorted by strength,
 * is then walked, and one HeroXpGainVO is emitted for each hero that fought. A hero's Xp is read
 * as the post-battle value: subtracting the share gives the earlier bar, and a negative result
 * counts as a level-up.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Services
{
	internal class BattleResultsService : BaseService
	{
		#region Methods

		internal InternalList<HeroXpGainVO> CalculateXPGainList()
		{
			var battleLogModel = ModelRegistry.Get<BattleLogModel>();
			List<long> playerHeroIds = new List<long>(battleLogModel.PlayerTeam.GetHeroIds());

			int teamId = ModelRegistry.Get<BattleModel>().PlayerTeamId;
			InternalList<HeroVO> sortedHeroVOs = ServiceRegistry.Get<HeroSortService>().GetCurrentPlayerTeamHeroesSorted(teamId, SortModes.Strength);

			InternalList<HeroXpGainVO> heroXpGainVos = new InternalList<HeroXpGainVO>();
			int heroCount = playerHeroIds.Count;
			int xpGain = CalculateXPGain();
			// Example: a reward of 100 XP over 3 heroes gives ceil(33.33) = 34 each, so the shares
			// together can exceed the reward.
			int avgXpGain = (int) Math.Ceiling((double) xpGain / heroCount);

			for(int i = 0; i < sortedHeroVOs.Count; i++)
			{
				var hero = sortedHeroVOs[i];
				// Only heroes found in both the sorted current team and the battle log team get an
				// entry, and they come out in strength order.
				if(playerHeroIds.Contains(hero.Id))
				{
					bool levelUp = CalculateLevelUp(hero, avgXpGain);
					bool isMaxLevel = CalculateMaxLevel(hero);
					float percentage = CalculatePercentage(hero);
					float oldPercentage = CalculateOldPercentage(hero, avgXpGain);
					HeroXpGainVO heroXpGain = new HeroXpGainVO(hero, oldPercentage, percentage, avgXpGain, isMaxLevel, levelUp);
					heroXpGainVos.Add(heroXpGain);
				}
			}

			return heroXpGainVos;
		}

		private int CalculateXPGain()
		{
			RewardConfigurationVO reward = ModelRegistry.Get<BattleModel>().Battle.Reward;
			return ServiceRegistry.Get<RewardService>().GetXpGainFromReward(reward);
		}

		private bool CalculateLevelUp(HeroVO hero, int gain)
		{

			// Example: Xp 20 with a gain of 34 gives -14, which is reported as a level-up.
			return hero.Xp - gain < 0;
		}

		private bool CalculateMaxLevel(HeroVO hero)
		{
			return hero.Level >= ServiceRegistry.Get<HeroProgressionDataService>().GetMaxLevelForStarValue(hero.StarValue);
		}

		private int CalculateRequiredXPForNextLevel(HeroVO hero)
		{
			// The XP needed to reach Level + 1 at the hero's star value; both bar fractions are
			// divided by this value.
			int percentage = ServiceRegistry.Get<HeroProgressionDataService>().GetRequiredXP(hero.StarValue, hero.Level + 1);
			return percentage;
		}

		private float CalculatePercentage(HeroVO hero)
		{
			float percentage;
			int maxValue = CalculateRequiredXPForNextLevel(hero);
			// Example: Xp 50 against a requirement of 200 gives 0.25; any value above the
			// requirement is capped at 1.
			percentage = hero.Xp / (float) maxValue;
			percentage = Math.Min(1.0f, percentage);

			return percentage;
		}

		private float CalculateOldPercentage(HeroVO hero, int gain)
		{
			int xp = hero.Xp - gain;
			// Clamped at 0, so a level-up starts from an empty bar instead of a negative fraction.
			// Example: Xp 80, gain 34 and requirement 200 give 46/200 = 0.23.
			xp = Math.Max(0, xp);
			int maxValue = CalculateRequiredXPForNextLevel(hero);
			float percentage = xp / (float) maxValue;
			percentage = Math.Min(1.0f, percentage);
			return percentage;
		}

		#endregion
	}
}
