/*
 * Registers spawned battle heroes in three collections that are kept in step: a list per team
 * keyed by the team's byte value, a dictionary by in-game id, and a flat list of all heroes.
 * Heroes are created by HeroAdapterService and stored through AddHero, the removal methods delete
 * from all three, and stopping the battle empties both teams. Query methods copy heroes into new
 * or caller-supplied lists and cast each one with as, so a hero that is not a T becomes a null
 * entry instead of being skipped.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using Teams = ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums.Teams;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services
{
	public class HeroSpawnService : BaseService
	{
		/// <summary>
		/// Keys are (byte)Teams.Team1 and (byte)Teams.Team2; looking up any other team throws
		/// KeyNotFoundException.
		/// </summary>
		public Dictionary<byte, InternalList<HeroAdapter>> HeroesByTeam { get; internal set; }

		private readonly Dictionary<int, HeroAdapter> heroesByInGameId;
		private readonly InternalList<HeroAdapter> allHeroes;
		public InternalList<HeroAdapter> AllHeroAdapters { get { return allHeroes; } }

		public HeroSpawnService()
		{
			HeroesByTeam = new Dictionary<byte, InternalList<HeroAdapter>>()
			{
				{ (byte)Teams.Team1, new InternalList<HeroAdapter>() },
				{ (byte)Teams.Team2, new InternalList<HeroAdapter>() }
			};
			heroesByInGameId = new Dictionary<int, HeroAdapter>();
			allHeroes = new InternalList<HeroAdapter>();

			SignalRegistry.Get<StopBattleSignal>().AddListener(OnStopBattle);
		}

		public InternalList<T> GetSpawnedHeroes<T>(Teams team) where T : class
		{
			InternalList<T> spawnedHeroes = new InternalList<T>();
			GetSpawnedHeroes(team, spawnedHeroes);
			return spawnedHeroes;
		}

		public void GetSpawnedHeroes<T>(Teams team, InternalList<T> listToFill) where T : class
		{
			InternalList<HeroAdapter> spawnedHeroes = HeroesByTeam[(byte) team];
			for (int i = 0; i < spawnedHeroes.Count; i++)
			{
				listToFill.Add(spawnedHeroes[i] as T);
			}
		}

		public void GetSpawnedHeroes<T>(Teams team, IList<T> listToFill) where T : class
		{
			InternalList<HeroAdapter> spawnedHeroes = HeroesByTeam[(byte) team];
			for (int i = 0; i < spawnedHeroes.Count; i++)
			{
				listToFill.Add(spawnedHeroes[i] as T);
			}
		}

		/// <summary>
		/// Team1 maps to Team2 and any other value maps to Team1.
		/// </summary>
		public InternalList<T> GetSpawnedEnemyHeroes<T>(Teams team) where T : class
		{
			Teams enemyTeam = team == Teams.Team1 ? Teams.Team2 : Teams.Team1;

			return GetSpawnedHeroes<T>(enemyTeam);
		}

		/// <summary>
		/// Reads from the id dictionary, so the order is the dictionary's enumeration order, not
		/// the insertion order kept in allHeroes.
		/// </summary>
		public InternalList<T> GetSpawnedHeroes<T>() where T : class
		{
			InternalList<T> spawnedHeroes = new InternalList<T>();
			foreach (HeroAdapter hero in heroesByInGameId.Values)
			{
				spawnedHeroes.Add(hero as T);
			}
			
			return spawnedHeroes;
		}

		public int GetSpawnedHeroesCount(Teams team)
		{
			return HeroesByTeam[(byte) team].Count;
		}

		public int AddWithHeroId(long heroId, Teams team, long playerId = -1)
		{
			var heroAdapter = ServiceRegistry.Get<HeroAdapterService>().CreateWithHeroId(heroId, team, playerId);
			return AddHero(heroAdapter, team);
		}

		public int AddWithBalancingId(int balancingId, int starLevel, int level, Teams team)
		{
			var heroAdapter = ServiceRegistry.Get<HeroAdapterService>().CreateWithBalancingId(balancingId, starLevel, level, team);
			return AddHero(heroAdapter, team);
		}

		public void RemoveHero(int heroIngameId)
		{
			// An unknown id throws KeyNotFoundException here, before any collection has been
			// changed.
			HeroAdapter hero = heroesByInGameId[heroIngameId];
			HeroesByTeam[(byte) hero.Team].Remove(hero);
			heroesByInGameId.Remove(heroIngameId);
			allHeroes.Remove(hero);
		}

		public void RemoveAllHeroes(Teams team)
		{
			InternalList<HeroAdapter> spawnedHeroes = HeroesByTeam[(byte) team];

			// Removes each hero from the other two collections first and clears the team list
			// afterwards, so the list being looped over is not modified during the loop.
			for (int i = 0; i < spawnedHeroes.Count; i++)
			{
				heroesByInGameId.Remove(spawnedHeroes[i].InGameId);
				allHeroes.Remove(spawnedHeroes[i]);
			}

			spawnedHeroes.Clear();
		}

		public T GetHero<T>(int heroIngameId) where T : class
		{
			HeroAdapter heroAdapter;
			if (heroesByInGameId.TryGetValue(heroIngameId, out heroAdapter))
			{
				// The cast through object throws InvalidCastException if HeroAdapter is not a T,
				// unlike the as casts in the list methods; an unknown id returns null.
				return (T)(object)heroAdapter;
			}

			return null;
		}

		public bool TeamHaveUltimateSkills()
		{
			// Only Team1 is checked; Team2 heroes never count.
			InternalList<IBattleHeroEntity> attackers = this.GetSpawnedHeroes<IBattleHeroEntity>(Teams.Team1);
			for (int i = 0; i < attackers.Count; i++)
			{
				if (attackers[i].SkillRepository.ContainsSkill(Hero.Helpers.SkillCategory.Ultimate))
				{
					return true;
				}
			}

			return false;
		}

		internal int GetIngameIdFromHeroId(Teams team, long heroId)
		{
			InternalList<HeroAdapter> heroes = HeroesByTeam[(byte) team];

			for (int i = 0; i < heroes.Count; i++)
			{
				if (heroes[i].HeroId == heroId)
				{
					return heroes[i].InGameId;
				}
			}

			// Returns -1 when no hero in that team has the given hero id.
			return -1;
		}

		private int AddHero(HeroAdapter heroAdapter, Teams team)
		{
			allHeroes.Add(heroAdapter);
			// Dictionary.Add throws ArgumentException on a duplicate in-game id; at that point the
			// adapter has already been appended to allHeroes.
			heroesByInGameId.Add(heroAdapter.InGameId, heroAdapter);
			HeroesByTeam[(byte) team].Add(heroAdapter);

			return heroAdapter.InGameId;
		}

		private void OnStopBattle()
		{
			RemoveAllHeroes(Teams.Team1);
			RemoveAllHeroes(Teams.Team2);
		}
	}
}
