/*
 * Sorts hero lists and keeps the player's sort choice. Sort mode and direction are not held in
 * fields. Each property read goes to local key-value storage, and each set writes and saves at
 * once, so the choice persists; the getters default to Strength and descending. Listing methods
 * fetch heroes from HeroService and pass them to SortHeroes, which picks the mode's sorter from
 * SortMap, sets its direction and sorts the list in place. Team lists go through
 * SortHeroesWithLeader, which forces descending order and moves the leader to the front.
 */
using System.Linq;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service.Sorting;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using System;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service
{
    public class HeroSortService : BaseService
    {
        /// <summary>
        /// Storage keys for the persisted mode and direction; changing them leaves earlier saved
        /// values stranded under the old keys.
        /// </summary>
        private const string heroSortModeString = "heroSortModeString";
        private const string heroSortModeAscendingDecendingString = "heroSortModeAscendingDecendingString";

        public SortModes SortMode
        {
            get
            {
                var localStorage = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
                return localStorage.GetEnum(heroSortModeString, SortModes.Strength);
            }
            internal set
            {
                var localStorage = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
                localStorage.SetEnum(heroSortModeString, value);
                localStorage.Save();
            }
        }

        /// <summary>
        /// false means descending; SwitchSortingDirection flips the stored value.
        /// </summary>
        public bool IsAscending
        {
            get
            {
                var localStorage = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
                return localStorage.GetBool(heroSortModeAscendingDecendingString, false);
            }
            internal set
            {
                var localStorage = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
                localStorage.SetBool(heroSortModeAscendingDecendingString, value);
                localStorage.Save();
            }
        }

        // Shifts all entries with a certain star starting from the end of the list to the beginning
        public void PutStarHeroesFirst(int starValue, InternalList<HeroVO> listToModify)
        {
            // Walks backwards from the end, moving each match to index 0. That move shifts the
            // entries before it up by one, so i++ (undone by the loop's i--) re-examines the same
            // index. moved counts heroes already placed at the front so they aren't checked again.
            // With starValue 5 and [A3, B5, C5]: C moves, giving [C, A, B], then B moves, giving
            // [B, C, A]; matches and non-matches each keep their relative order.
            for (int moved = 0, i = listToModify.Count - 1; i >= moved; i--)
            {
                var hero = listToModify[i];
                if (hero.StarValue == starValue)
                {
                    listToModify.RemoveAt(i);
                    listToModify.Insert(0, hero);
                    i++;
                    moved++;
                }
            }
        }

        /// <summary>
        /// The collection is a fresh list from HeroService, so sorting it in place leaves the model
        /// untouched.
        /// </summary>
        public InternalList<HeroVO> GetCurrentPlayerHeroCollectionSorted(SortModes sortMode)
        {
            var list = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHeroCollection();

            return SortHeroes(sortMode, list);
        }

        public InternalList<HeroVO> GetCurrentPlayerHeroCollectionSortedExcluding(SortModes sortMode, IList<long> excluded)
        {
            var list = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHeroCollectionExcluding(excluded);
            return SortHeroes(sortMode, list);
        }

        /// <summary>
        /// Uses the current player's team, keeping only heroes found in their collection, then
        /// orders them descending with the leader first.
        /// </summary>
        public InternalList<HeroVO> GetCurrentPlayerTeamHeroesSorted(int teamId, SortModes sortMode)
        {
            var playerId = ModelRegistry.Get<AccountModel>().AccountVO.Id;
            var team = ServiceRegistry.Get<TeamService>().GetCurrentPlayerTeam(teamId);
            var heroIds = team.HeroIds;
            var heroes = ServiceRegistry.Get<HeroService>().GetHeroes(playerId, heroIds);

            return SortHeroesWithLeader(sortMode, heroes, team.LeaderId);
        }

        /// <summary>
        /// Sorts the given list in place and returns the same instance. The sorter objects in
        /// SortMap are shared across calls, so the direction is set on each call right before
        /// sorting; forceDescending overrides the stored direction. A mode with no SortMap entry
        /// makes the indexer throw KeyNotFoundException.
        /// </summary>
        public InternalList<HeroVO> SortHeroes(SortModes sortMode, InternalList<HeroVO> heroes, bool forceDescending = false)
        {
            var sorter = SortMap[sortMode];
            sorter.SetIsAscending(forceDescending ? false : IsAscending);
            heroes.Sort(sorter);
            return heroes;
        }

        /// <summary>
        /// A leaderId of -1, or one not in the list, leaves the sorted order as is; otherwise the
        /// leader is removed and reinserted at index 0, and the rest keep their sorted order.
        /// </summary>
        public InternalList<HeroVO> SortHeroesWithLeader(SortModes sortMode, InternalList<HeroVO> heroes, long leaderId)
        {
            var sorted = SortHeroes(sortMode, heroes, true);
            if (leaderId != -1)
            {
                var leaderIndex = -1;
                for (int i = 0; i < sorted.Count; i++)
                {
                    if (sorted[i].Id == leaderId)
                    {
                        leaderIndex = i;
                        break;
                    }
                }
                if (leaderIndex != -1)
                {
                    var leader = sorted[leaderIndex];
                    sorted.RemoveAt(leaderIndex);
                    sorted.Insert(0, leader);
                }
            }
            return sorted;
        }

        /// <summary>
        /// TryGetValue sets result to null on a miss, so an unmapped mode returns null after the
        /// warning, not the empty string.
        /// </summary>
        public string GetLocaKeyForCurrentSortMode()
        {
            var result = "";
            if (!SortLocaMap.TryGetValue(SortMode, out result))
            {
                Log.Warning(LogCategory.API, 1, "Missing loca key for sortmode " + SortMode);
            }

            return result;
        }

        /// <summary>
        /// Cycles through the enum's values in the order Enum.GetValues returns them, wrapping
        /// round: with three values and the last one current, (2 + 1) % 3 = 0. A stored mode not
        /// among the values leaves nextIndex at 0. Each SortMode read hits storage, and the setter
        /// saves.
        /// </summary>
        public void SetNextSortMode()
        {
            var values = (SortModes[])Enum.GetValues(typeof(SortModes));
            var nextIndex = 0;
            for (var i = 0; i < values.Length; i++)
            {
                if (SortMode == values[i])
                {
                    nextIndex = (i + 1) % values.Length;
                    break;
                }
            }

            SortMode = values[nextIndex];
        }

        public void SwitchSortingDirection()
        {
            IsAscending = !IsAscending;
        }

        /// <summary>
        /// Each mode's sorter is built from the per-field sorters in the listed order, and the
        /// modes differ in which field comes first. Strength is the only mode that includes both
        /// the runes and the type sorter.
        /// </summary>
        readonly Dictionary<SortModes, CompositeSorter<HeroVO>> SortMap = new Dictionary<SortModes, CompositeSorter<HeroVO>> {
            {SortModes.Strength, new CompositeSorter<HeroVO> (
                    new HeroSortByStar(),
                    new HeroSortByLevel(),
                    new HeroSortByManaCost(),
                    new HeroSortByRunes(),
                    new HeroSortByWorld(),
                    new HeroSortByType(),
                    new HeroSortById()
                )
            },
            {SortModes.EquippedRunes, new CompositeSorter<HeroVO> (
                    new HeroSortByRunes(),
                    new HeroSortByStar(),
                    new HeroSortByLevel(),
                    new HeroSortByManaCost(),
                    new HeroSortByWorld(),
                    new HeroSortById()
                )
            },
            {SortModes.HeroType, new CompositeSorter<HeroVO> (
                    new HeroSortByType(),
                    new HeroSortByStar(),
                    new HeroSortByLevel(),
                    new HeroSortByManaCost(),
                    new HeroSortByWorld(),
                    new HeroSortById()
                )
            }
        };

        /// <summary>
        /// Text keys for each mode, read by GetLocaKeyForCurrentSortMode; a mode added to SortMap
        /// also needs an entry here.
        /// </summary>
        readonly Dictionary<SortModes, string> SortLocaMap = new Dictionary<SortModes, string> {
            {SortModes.Strength, "teamsetup_sorting_strength"},
            {SortModes.EquippedRunes, "teamsetup_sorting_runes"},
            {SortModes.HeroType, "teamsetup_sorting_role"}
        };

    }

}
