/*
 * Answers rune questions that concern heroes, using the current player's hero collection from
 * HeroService and the set definitions from the injected RuneSetConfigurationService. One method
 * finds which hero has a given rune equipped. The other works out which rune set bonuses are
 * active on a hero by grouping its equipped runes by set and counting how many complete sets they
 * form.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Entities.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service
{
    public class HeroRuneService : BaseService
    {
		/// <summary>
		/// This comes in through the constructor and is used only to look up a set's required rune
		/// count.
		/// </summary>
		private readonly RuneSetConfigurationService	runeSetConfigurationService;

		public HeroRuneService(RuneSetConfigurationService runeSetConfigurationService)
	    {
			this.runeSetConfigurationService = runeSetConfigurationService;
	    }

        /// <summary>
        /// This is a linear scan that returns the first hero whose equipped runes contain the rune.
        /// When none match it returns false and sets runeOwner to null.
        /// </summary>
        public bool GetHeroByRune(RuneVO rune, out HeroVO runeOwner)
        {
            InternalList<HeroVO> heroes = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHeroCollection();
            for (int j = 0; j < heroes.Count; j++)
            {
                HeroVO hero = heroes[j];
                if (hero.EquippedRunes.Contains(rune))
                {
                    runeOwner = hero;
                    return true;
                }
            }
            runeOwner = null;
            return false;
        }

        public IReadyOnlyList<IRuneSetEntity> GetActiveEquipedRunesSets(HeroVO hero)
        {
            IList<IRuneSetEntity> active = new List<IRuneSetEntity>();

            IDictionary<int, int> runesSetIDToCount = new Dictionary<int, int>();
            // Empty slots are null entries and are skipped, so they count toward no set.
            for (var i = 0; i < hero.EquippedRunes.Count; i++)
            {
                RuneVO rune = hero.EquippedRunes[i];
                if (rune != null)
                {
                    if (runesSetIDToCount.ContainsKey(rune.SetId))
                    {
                        runesSetIDToCount[rune.SetId] = runesSetIDToCount[rune.SetId] + 1;
                    }
                    else
                    {
                        runesSetIDToCount[rune.SetId] = 1;
                    }
                }
            }

            foreach (KeyValuePair<int, int> kvp in runesSetIDToCount)
            {
                int runeSetId = kvp.Key;
                RuneSetVO runeSetDescription = this.runeSetConfigurationService.GetRuneSetFromId(runeSetId);
                int count = kvp.Value;

                // Integer division gives the number of complete sets, and leftover runes add
                // nothing. For example, 5 runes of one set with RequiredRuneAmount 2 give 5/2 = 2
                // entries, and 1 rune gives 0.
                int multiple = count / runeSetDescription.RequiredRuneAmount;
                for (int i = 0; i < multiple; i++)
                {
                    // A set completed more than once gets one RuneSetEntity for each completion,
                    // so the same set can appear several times in the result.
                    active.Add(new RuneSetEntity(runeSetDescription));
                }
            }

            // Callers get a read-only view, and the result is rebuilt on each call.
            return active.ToReadOnly();
        }
    }
}
