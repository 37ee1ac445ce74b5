/*
 * Answers battle questions about a hero's skills: which skill is executing, which can be activated
 * against the current target, the shortest positive skill range, and lookups by configured id,
 * including the ultimate id from the hero's behaviour configuration. Most methods scan
 * hero.HeroBattleVO.Skills in list order. IsSkillActivatable is the central check;
 * GetActivatableSkills and HasActivateableSkills build on it. It reads the battle phase from the
 * shared BattleModel, so the same skill can pass or fail depending on battle state. Ultimate
 * skills are reported as activatable only when the caller passes checkUltimateSkill.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services
{
	public class BattleSkillService : BaseService
	{
		public bool IsHeroExecutingSkill(HeroAdapter hero)
		{
			return GetExecutingSkill(hero) != null;
		}

		public bool IsHeroExecutingUltimateSkill(HeroAdapter hero)
		{
			IReactSkillEntity executingSkillEntity = GetExecutingSkill(hero);

			return executingSkillEntity != null && executingSkillEntity.Configuration.Type == SkillTypes.Ultimate;
		}

		/// <summary>
		/// Returns the first executing skill in list order, or null when none is executing; both
		/// Is...ExecutingSkill methods rely on that null.
		/// </summary>
		public IReactSkillEntity GetExecutingSkill(HeroAdapter hero)
		{
			for (int i = 0; i < hero.HeroBattleVO.Skills.Count; i++)
			{
				IReactSkillEntity skillEntity = hero.HeroBattleVO.Skills[i];
				if (skillEntity.IsExecuting)
				{
					return skillEntity;
				}
			}

			return null;
		}

		public bool AreAllSkillsInRange(HeroAdapter hero)
		{
			// Compares against the shortest positive range, so the target must be within reach of
			// every ranged skill. Example: ranges 0, 3 and 5 with distance 2.5 give a smallest
			// range of 3, and 3 ≥ 2.5 is true. If no skill has a positive range, float.MaxValue is
			// compared, so any distance passes.
			return hero.HasTarget && GetSmallestSkillRange(hero) >= DistanceHelper.GetDistanceBetweenEntities(hero, hero.CurrentTarget);
		}

		public float GetSmallestSkillRange(HeroAdapter hero)
		{
			float smallestRange = float.MaxValue;
			for (int i = 0; i < hero.HeroBattleVO.Skills.Count; i++)
			{
				IReactSkillEntity skillEntity = hero.HeroBattleVO.Skills[i];
				// Ranges of zero or less are ignored, so they never become the minimum.
				if (skillEntity.Configuration.Range > 0 && skillEntity.Configuration.Range < smallestRange)
				{
					smallestRange = skillEntity.Configuration.Range;
				}
			}

			return smallestRange;
		}

		public List<IReactSkillEntity> GetActivatableSkills(HeroAdapter hero)
		{
			List<IReactSkillEntity> activatableSkills = new List<IReactSkillEntity>();
			// Without a target the result is an empty list, not null.
			if (hero.HasTarget)
			{
				for (var i = 0; i < hero.HeroBattleVO.Skills.Count; i++)
				{
					IReactSkillEntity skillEntity = hero.HeroBattleVO.Skills[i];
					// Uses the default checkUltimateSkill of false, so ultimate skills are never
					// included here.
					if (IsSkillActivatable(skillEntity))
					{
						activatableSkills.Add(skillEntity);
					}
				}
			}

			return activatableSkills;
		}

		public bool HasActivateableSkills(HeroAdapter hero)
		{
			List<IReactSkillEntity> activatableSkills = GetActivatableSkills(hero);

			return activatableSkills.Count > 0;
		}

		public IReactSkillEntity GetSkillById(HeroAdapter hero, int skillId)
		{
			for (var i = 0; i < hero.HeroBattleVO.Skills.Count; i++)
			{
				IReactSkillEntity skillEntity = hero.HeroBattleVO.Skills[i];
				if (skillEntity.Configuration.Id == skillId)
				{
					return skillEntity;
				}
			}

			return null;
		}


		public bool HasUltimateSkill(HeroAdapter hero)
		{
			// Checks whether the configured ultimate id is valid in the skill configuration, not
			// whether the hero's skill list contains it.
			var skillConfigurationService = ServiceRegistry.Get<SkillConfigurationService>();
			return skillConfigurationService.IsValidSkillId(hero.Configuration.Behaviour.UltimateSkillId);
		}

		public float GetSkillCooldown(HeroAdapter hero, int skillId)
		{
			IReactSkillEntity skillEntity = GetSkillById(hero, skillId);
			// An id the hero does not have yields 0, the same value as a skill whose cooldown has
			// finished.
			return skillEntity != null ? skillEntity.RemainingCooldown : 0f;
		}

		public float GetUltimateSkillCooldown(HeroAdapter hero)
		{
			return GetSkillCooldown(hero, hero.Configuration.Behaviour.UltimateSkillId);
		}

		public IReactSkillEntity GetUltimateSkill(HeroAdapter hero)
		{
			return GetSkillById(hero, hero.Configuration.Behaviour.UltimateSkillId);
		}

		public bool IsUltimateSkillReady(HeroAdapter hero)
		{
			IReactSkillEntity ultimateSkillEntity = GetUltimateSkill(hero);
			// Only asks the skill itself about the current target; phase, cooldown and range are
			// not checked as they are in IsSkillActivatable.
			return ultimateSkillEntity != null && ultimateSkillEntity.IsActivateable(hero.CurrentTarget);
		}

		public bool IsSkillActivatable(IReactSkillEntity skill, bool checkUltimateSkill = false)
		{
			BattleModel battleModel = ModelRegistry.Get<BattleModel>();

			// Conditions are evaluated in order and stop at the first false one, so IsActivateable
			// is only called for a living, targeting, non-passive, idle skill whose cooldown has
			// elapsed.
			if (battleModel.Phase == BattlePhases.Fight &&
			    skill.Hero.HasTarget &&
			    skill.Hero.IsAlive &&
			    skill.Configuration.Type != SkillTypes.Passive &&
			    skill.IsExecuting == false &&
			    skill.RemainingCooldown <= 0 &&
			    skill.IsActivateable(skill.Hero.CurrentTarget))
			{
				float distance = DistanceHelper.GetDistanceBetweenEntities(skill.Hero, skill.Hero.CurrentTarget);
				// The range is inclusive: range 4 at distance 4 passes.
				if (skill.Configuration.Range >= distance)
				{
					// An ultimate that passed every check still reports false unless the caller
					// asked to include ultimates.
					if (skill.Configuration.Type == SkillTypes.Ultimate && !checkUltimateSkill)
					{
						return false;
					}

					return true;
				}
			}

			return false;
		}
	}
}
