/*
 * Answers rune queries for the current player by combining the RuneModel collection, heroes'
 * equipped-rune slots from HeroService, set configuration from RuneSetConfigurationService, and
 * the upgrade configuration provider. It counts runes, resolves runes by id (collection first,
 * then heroes), and works out active set bonuses. It also forecasts the result of a power-up and
 * records which rune ids were equipped during the session. RuneModel is captured once in the
 * constructor, so it must be registered before this service is built.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service
{
	public class RuneService : BaseService
	{
		private RuneModel runeModel;
		/// <summary>
		/// Loaded on the first forecast request and reused for the rest of the service's lifetime.
		/// </summary>
		private RuneUpgradeConfigurationVO runeUpgradeConfiguration = null;

		internal RuneVO ContextRune { get; set; }

		/// <summary>
		/// Only grows: nothing in this class removes ids, and adding an id twice has no effect.
		/// </summary>
		private HashSet<int> runesIdsEquippedDuringSession = new HashSet<int>();

		public RuneService()
		{
			// fetch model
			this.runeModel = ModelRegistry.Get<RuneModel>();
		}

		/** Finds all user runes */

		public void GetRunes(IList<RuneVO> container)
		{
			//cannot use return value here!
			container.Clear();

			// Copies each value of the model's rune collection into the cleared container, so the
			// container ends holding exactly the collection runes.
			var iterator = this.runeModel.Runes.GetCachedEnumerator();
			while (iterator.MoveNext())
			{
				container.Add(iterator.Current.Value);
			}
		}

		public string LogRunes()
		{
			return this.runeModel.ToString();
		}

		public InternalList<int> GetActiveEquipedRunesSets(HeroVO hero)
		{
			//if none of the runes that are equipped have a set, this list will end up empty!
			var activeEquipedSetIds = new InternalList<int>();

			var setsAndRunes = new Dictionary<int, int>();
			int setId;

			//gather the sets and number of runes equipped
			for (int i = 0; i < hero.EquippedRunes.Count; i++)
			{
				var rune = hero.EquippedRunes[i];
				// Null entries are empty slots and are skipped.
				if (rune != null)
				{
					if (setsAndRunes.ContainsKey(rune.SetId))
					{
						setsAndRunes[rune.SetId] += 1;
					}
					else
					{
						setsAndRunes[rune.SetId] = 1;
					}
				}
			}

			//check if there are sets created enough runes for an active set
			foreach (KeyValuePair<int, int> setRune in setsAndRunes)
			{
				setId = setRune.Key;
				var runeSet = ServiceRegistry.Get<RuneSetConfigurationService>().GetRuneSetFromId(setId);
				// Integer division gives how many complete sets are equipped. For example, 5 runes
				// of a set needing 2 add that set id twice, and a single rune adds nothing. Each
				// equipped SetId needs a configuration with a nonzero RequiredRuneAmount.
				var nrSetsActive = setRune.Value / runeSet.RequiredRuneAmount;
				for (int i = 0; i < nrSetsActive; i++)
				{
					activeEquipedSetIds.Add(setId);
				}
			}
			return activeEquipedSetIds;
		}

		public RuneVO GetRuneFromId(int runeId)
		{
			var rune = this.runeModel.GetRune(runeId);
			if (rune != null)
			{
				return rune;
			}

			//not a collection rune so give it a look in heroes
			var heroesCanidates = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHeroCollection();

			// Heroes are scanned in collection order and the first equipped match is returned. A
			// rune already found in the collection never reaches this loop.
			for (int heroIndex = 0; heroIndex < heroesCanidates.Count; heroIndex++)
			{
				var equipedRunes = heroesCanidates[heroIndex].EquippedRunes;
				for (int i = 0; i < equipedRunes.Count; i++)
				{
					var equipedRune = equipedRunes[i];
					if (equipedRune != null && runeId == equipedRune.RuneId)
					{
						//rune found in a hero
						return equipedRune;
					}
				}
			}

			//nothing is found, oh how sad
			return null;
		}

		public RuneUpgradeForecastVO GetRunePowerUpForecast(RuneVO runeToPowerup)
		{
			if(runeUpgradeConfiguration == null)
			{
				runeUpgradeConfiguration = ExternalDependenciesRegistry.Get<IRuneUpgradeConfigurationProvider>().GetRuneUpgradeConfiguration();
			}

			var upgradeEffects = runeUpgradeConfiguration.RuneUpgradePrimaryEffect;
			RuneUpgradePrimaryEffectVO selectedUpgradeEffect = null;
			var primaryEffect = runeToPowerup.PrimaryEffect.EffectType;
			// Stars carry over unchanged. The forecast rune also reuses the original's
			// SecondaryEffects list instance, so changes to that list show in both.
			int currentStars = runeToPowerup.Stars;
			// The current level picks the primary increase below: FinalIncrease from level 14
			// upward, IncreasePerLevel before that. For example, level 14 with value 100 and
			// FinalIncrease 20 forecasts level 15 with value 120.
			int currentLevel = runeToPowerup.Level;

			for(int i = 0 ; i < upgradeEffects.Length ; i++)
			{
				// Takes the first configuration entry matching both the rune's star level and its
				// primary effect type. If none matches, an error is logged and null is returned
				// instead of a forecast.
				if(upgradeEffects[i].StarLevel == currentStars && upgradeEffects[i].EffectTypeId == (int)primaryEffect)
				{
					selectedUpgradeEffect = upgradeEffects[i];
					break;
				}
			}

			if(selectedUpgradeEffect == null)
			{
				Log.Error(LogCategory.NONE, 1, "No upgrade effect for effect == " + primaryEffect +" and stars == " + currentStars + " available");
				return null;
			}

			//we have the increase in effect lets calculate the new value
			RuneVO runeAfterPowerUp = new RuneVO()
				{
					Level = currentLevel + 1,
					Stars = runeToPowerup.Stars,
					PrimaryEffect = new RuneEffectVO()
					{
						EffectType = runeToPowerup.PrimaryEffect.EffectType,
						EffectValue = runeToPowerup.PrimaryEffect.EffectValue + (currentLevel >= 14 ? selectedUpgradeEffect.FinalIncrease : selectedUpgradeEffect.IncreasePerLevel),
					},
					SecondaryEffects = runeToPowerup.SecondaryEffects,
				};

			//now check if a secondary effect will be implemented
			RuneUpgradeForecastSecondaryEffect secondaryEffectForecastType = RuneUpgradeForecastSecondaryEffect.NoChange;
			// Only levels 2, 5, 8 and 11 (moving to 3, 6, 9 and 12) affect secondary effects;
			// every other level forecasts NoChange.
			switch(currentLevel)
			{
				case 2:
				case 5:
				case 8:
				case 11:
					int currentNumberOfSecondaryEffects = runeToPowerup.SecondaryEffects.Count;
					// Effects unlocked before the next level: level 2 gives 0, 5 gives 1, 8 gives
					// 2, 11 gives 3. A level 5 rune with one secondary effect (1 <= 1) forecasts a
					// new effect; with two it forecasts an upgrade of an existing one.
					int numberOfUnlockedEffectsGivenRunesLevel = ((currentLevel + 1) / 3) - 1;

					if(currentNumberOfSecondaryEffects <= numberOfUnlockedEffectsGivenRunesLevel)
					{
						//this means the new effect needs to be unlocked
						secondaryEffectForecastType = RuneUpgradeForecastSecondaryEffect.NewSecondaryEffectWillBeAcquired;
					}
					else
					{
						secondaryEffectForecastType = RuneUpgradeForecastSecondaryEffect.ExistingSecondaryEffectWillBeUpgraded;
					}
				break;
			}

			return new RuneUpgradeForecastVO(
				runeAfterPowerUp,
				secondaryEffectForecastType
			);
		}

		/** Counts the player's collection runes per rune set id; sets without runes have no entry */

		public Dictionary<int, int> GetRuneCounts()
		{
			var runeCounts = new Dictionary<int, int>();

			var iterator = this.runeModel.Runes.GetCachedEnumerator();
			while (iterator.MoveNext())
			{
				var setId = iterator.Current.Value.SetId;
				int count;
				// TryGetValue leaves count at 0 for an unseen set, so the first rune of a set
				// stores 1 without a separate branch.
				runeCounts.TryGetValue(setId, out count);
				runeCounts[setId] = count + 1;
			}

			return runeCounts;
		}

		/** Returns the number of currently equipped runes for the given hero */

		public int GetNumberOfEquipedRunes(HeroVO hero)
		{
			var numberOfEquippedRunes = 0;

			for (var i = 0; i < hero.EquippedRunes.Count; i++)
			{
				var runeVO = hero.EquippedRunes[i];
				// Empty slots are null and are not counted.
				if (runeVO != null)
				{
					numberOfEquippedRunes++;
				}
			}

			return numberOfEquippedRunes;
		}

		public bool IsRuneEquiped(long heroId, int runeId)
		{
			// The hero must exist for the current player. The loop then matches by RuneId and
			// skips empty slots.
			var hero = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(heroId);
			for (var i = 0; i < hero.EquippedRunes.Count; i++)
			{
				var runeVO = hero.EquippedRunes[i];
				if (runeVO != null)
				{
					if (runeVO.RuneId == runeId)
					{
						return true;
					}
				}
			}
			return false;
		}

		internal void EquippedRuneWithId(int runeId)
		{
			runesIdsEquippedDuringSession.Add(runeId);
		}

		internal bool IsEquippedDuringCurrentPlaySession(int runeId)
		{
			// True if the id was recorded by EquippedRuneWithId at any point during this service
			// instance's lifetime.
			return runesIdsEquippedDuringSession.Contains(runeId);
		}
	}
}
