/*
 * Computes a hero's stats from balancing data, then adds bonuses from equipped runes and active
 * rune sets. Base stats come from the hero's configuration scaled by a star-and-level modifier.
 * GetHeroStats returns one combined object. GetHeroBattleStats instead returns the base and the
 * rune bonus separately, folding only some bonuses into the base. Both paths send every rune and
 * set effect through ApplyEffect. That method writes into an accumulator object and reads the base
 * object for percentage effects.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service
{
	using Balancing.Services;
	using Balancing.VOs;
	using ElroRia.RiftWorlds.Communication;
	using ElroRia.RiftWorlds.Communication.Manage;
	using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
	using ElroRia.RiftWorlds.GeneralUtilities.Logging;
	using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
	using RuneSystem.Entities.api;
	using RuneSystem.Service;
	using RuneSystem.VOs;
	using System;
	using VOs;
	using Data = Com.Elroria.Riftworlds.Protobuf.Data;

	public class HeroStatsService : BaseService
	{
		public HeroStatsVO GetBaseHeroStats(HeroVO hero)
		{
			HeroConfigurationVO heroConfiguration = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(hero.ConfigId);

			var heroStats = GetBaseHeroStats(heroConfiguration, hero.StarValue, hero.Level);

			return heroStats;
		}

		public HeroStatsVO GetBaseHeroStats(int balancingId, int stars, int level)
		{
			HeroConfigurationVO heroConfiguration = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(balancingId);

			var heroStats = GetBaseHeroStats(heroConfiguration, stars, level);

			return heroStats;
		}

		/// <summary>
		/// Health, attack, ability power, defense and resistance are each multiplied by one
		/// modifier that the progression provider gives for these stars and this level. Attack
		/// speed and both critical stats come straight from balancing, unscaled. Example: base
		/// attack 100 with a modifier of 1.5 gives 150 attack damage.
		/// </summary>
		public HeroStatsVO GetBaseHeroStats(HeroConfigurationVO heroConfiguration, int starLevel, int level)
		{
			HeroStatsVO heroStats = new HeroStatsVO();

			float heroAttributes = ExternalDependenciesRegistry.Get<IHeroProgressionConfigurationProvider>().GetAttributeModifier(starLevel, level);

			heroStats.AttackDamage = heroConfiguration.Balancing.BaseAttackDamage * heroAttributes;
			heroStats.AbilityPower = heroConfiguration.Balancing.BaseAbilityPower * heroAttributes;
			heroStats.HitPoints = heroConfiguration.Balancing.BaseHealth * heroAttributes;
			heroStats.Defense = heroConfiguration.Balancing.BaseDefense * heroAttributes;
			heroStats.Resistance = heroConfiguration.Balancing.BaseResistance * heroAttributes;
			heroStats.AttackSpeed = heroConfiguration.Balancing.BaseAttackSpeed;
			heroStats.CriticalDamage = heroConfiguration.Balancing.BaseCritDamage;
			heroStats.CriticalChance = heroConfiguration.Balancing.BaseCritChance;

			heroStats.Level = level;
			heroStats.Star = starLevel;

			return heroStats;
		}

		public HeroStatsVO GetHeroStats(long heroId)
		{
			var hero = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(heroId);
			var heroStats = GetHeroStats(hero);

			return heroStats;
		}

		/// <summary>
		/// Bonuses accumulate in a HeroStatsVO constructed from the base stats, so the result is
		/// base plus bonus. The untouched base object is passed along only as the reference for
		/// percentage effects.
		/// </summary>
		public HeroStatsVO GetHeroStats(HeroVO hero)
		{
			HeroStatsVO heroBaseStats = GetBaseHeroStats(hero);
			HeroStatsVO resultingStats = new HeroStatsVO(heroBaseStats);

			ApplyRuneStats(hero, heroBaseStats, resultingStats);
			ApplyRuneSetStats(hero, heroBaseStats, resultingStats);

			return resultingStats;
		}

		public void GetHeroBattleStats(int heroId, out HeroStatsVO heroBaseStats, out HeroStatsVO runeBonusStats)
		{
			var hero = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(heroId);

			GetHeroBattleStats(hero, out heroBaseStats, out runeBonusStats);
		}

		/// <summary>
		/// The bonus accumulator starts from a freshly constructed HeroStatsVO rather than from the
		/// base, so it holds only rune and set contributions.
		/// </summary>
		public void GetHeroBattleStats(HeroVO hero, out HeroStatsVO heroBaseStats, out HeroStatsVO runeBonusStats)
		{
			heroBaseStats = GetBaseHeroStats(hero);
			runeBonusStats = new HeroStatsVO();

			// The critical chance cap in ApplyEffect acts on whichever object accumulates, so on
			// this path it limits the bonus alone, before it is added to the base below.
			ApplyRuneStats(hero, heroBaseStats, runeBonusStats);
			ApplyRuneSetStats(hero, heroBaseStats, runeBonusStats);

			// Only these three bonuses are merged into the base. The attack, ability power,
			// defense, resistance and critical damage bonuses remain only in runeBonusStats.
			heroBaseStats.HitPoints += runeBonusStats.HitPoints;
			heroBaseStats.AttackSpeed += runeBonusStats.AttackSpeed;
			heroBaseStats.CriticalChance += runeBonusStats.CriticalChance;

			return;
		}

		/// <summary>
		/// Rune slots may hold null and are skipped. For every other rune, the primary effect and
		/// each secondary effect are applied, plus the innate effect when one is present.
		/// </summary>
		private void ApplyRuneStats(HeroVO hero, HeroStatsVO baseStats, HeroStatsVO resultingStats)
		{
			for (int i = 0; i< hero.EquippedRunes.Count; i++)
			{
				var rune = hero.EquippedRunes[i];
				if (rune == null)
				{
					continue;
				}
				ApplyEffect(rune.PrimaryEffect, baseStats, resultingStats);

				if (rune.InnateEffect != null)
				{
					ApplyEffect(rune.InnateEffect, baseStats, resultingStats);
				}
				for (int j = 0; j < rune.SecondaryEffects.Count; j++)
				{
					RuneEffectVO secondaryEffect = rune.SecondaryEffects[j];
					ApplyEffect(secondaryEffect, baseStats, resultingStats);
				}
			}
		}

		private void ApplyRuneSetStats(HeroVO hero, HeroStatsVO baseStats, HeroStatsVO resultingStats)
		{
			// Set effects go through the same ApplyEffect path as single rune effects, one per
			// active set returned by HeroRuneService.
			IReadyOnlyList<IRuneSetEntity> activeEquippedRunesSets = ServiceRegistry.Get<HeroRuneService>().GetActiveEquipedRunesSets(hero);
			for (int i = 0; i < activeEquippedRunesSets.Count; i++)
			{
				IRuneSetEntity activeSet = activeEquippedRunesSets[i];
				ApplyEffect(activeSet.Effect, baseStats, resultingStats);
			}
		}

		private void ApplyEffect(RuneEffectVO effect, HeroStatsVO baseStats, HeroStatsVO resultingStats)
		{
			// The value is floored before any case uses it, so 12.7 counts as 12 and -2.5 as -3.
			float effectValue = (float)Math.Floor(effect.EffectValue);

			switch (effect.EffectType)
			{
				case Data.Runeeffectdata.RuneEffects.AbilityPower:
					resultingStats.AbilityPower += effectValue;
					break;
				case Data.Runeeffectdata.RuneEffects.Attack:
					resultingStats.AttackDamage += effectValue;
					break;
				case Data.Runeeffectdata.RuneEffects.AttackSpeed:
					resultingStats.AttackSpeed += effectValue;
					break;
				case Data.Runeeffectdata.RuneEffects.CriticalChance:
					// Critical values are stored as fractions, so an effect of 12 adds 0.12.
					// Chance is clamped to 1.0 after each addition.
					resultingStats.CriticalChance += effectValue / 100.0f;
					resultingStats.CriticalChance = Math.Min(resultingStats.CriticalChance, 1.0f);
					break;
				case Data.Runeeffectdata.RuneEffects.CriticalDamage:
					resultingStats.CriticalDamage += effectValue / 100.0f;
					break;
				case Data.Runeeffectdata.RuneEffects.Defense:
					resultingStats.Defense += effectValue;
					break;
				case Data.Runeeffectdata.RuneEffects.HitPoints:
					resultingStats.HitPoints += effectValue;
					break;
				case Data.Runeeffectdata.RuneEffects.Resistance:
					resultingStats.Resistance += effectValue;
					break;

				case Data.Runeeffectdata.RuneEffects.MultiplicativeHitPoints:
                    // Percentages always apply to the base value, never to the running total, so
                    // two 10 percent effects on 500 base health add 50 each, 100 in all.
                    resultingStats.HitPoints += baseStats.HitPoints * (effectValue / 100.0f);
          			break;
				case Data.Runeeffectdata.RuneEffects.MultiplicativeAttack:
					resultingStats.AttackDamage += baseStats.AttackDamage * (effectValue / 100.0f);
					break;
				case Data.Runeeffectdata.RuneEffects.MultiplicativeDefense:
					resultingStats.Defense += baseStats.Defense * (effectValue / 100.0f);
					break;
				case Data.Runeeffectdata.RuneEffects.MultiplicativeAbilityPower:
					resultingStats.AbilityPower += baseStats.AbilityPower * (effectValue / 100.0f);
					break;
				case Data.Runeeffectdata.RuneEffects.MultiplicativeResistance:
					resultingStats.Resistance += baseStats.Resistance * (effectValue / 100.0f);
					break;

				default:
					// Unhandled effect types are logged and leave every stat unchanged.
					Log.Error(LogCategory.GameLogic, 1, "Wrong rune effect=" + effect);
					break;
			}
		}
	}
}
