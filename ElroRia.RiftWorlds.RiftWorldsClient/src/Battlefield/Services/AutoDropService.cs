namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services {
	using System;
	using System.Collections.Generic;

	using ElroRia.RiftWorlds.Communication;
	using ElroRia.RiftWorlds.Communication.Manage;
	using ElroRia.RiftWorlds.Communication.Model.Interfaces;

	using ElroRia.RiftWorlds.GeneralUtilities;

	using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
	using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
	using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
	using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
	using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
	using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
	using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

	/// <summary>
	/// Service responsible for all logic related to auto dropping of heroes for a player.
	/// </summary>
	///
	/// <seealso cref="ElroRia.RiftWorlds.Communication.BaseService" />
	public class AutoDropService : BaseService {
		/// <summary>
		/// A playerId of -1 means the logged-in account is used.
		/// </summary>
		public void AutoDropHeroes(Int32 teamId, Teams team, Int64 playerId = -1) {
			if (playerId == -1) {
				playerId = ModelRegistry.Get<AccountModel>().AccountVO.Id;
			}

			var availableHeroIds = ServiceRegistry.Get<BattleService>().GetAvailableHeroIds(teamId, team, playerId);

			List<SpawnZoneVO> spawnedZones = AddRandomHeroesToBattleField(team, availableHeroIds, playerId);

			for (int i = 0; i < spawnedZones.Count; i++) {
				var zone = spawnedZones[i];
				// Spawn signals are sent only after all zones are chosen, so placement decisions
				// never see heroes spawned in this pass.
				SignalRegistry<SpawnZoneVO, Teams, Boolean, Int64>.Get<SpawnHeroSignal>().Dispatch(zone, team, true, playerId);
			}
		}

		/// <summary>
		/// Places the heroes in random order on free cells of the team's grid while the remaining mana allows it.
		/// </summary>
		/// <param name="team">The team whose grid is filled.</param>
		/// <param name="heroIdList">List of heroes</param>
		/// <param name="playerId">The player owning the heroes.</param>
		public List<SpawnZoneVO> AddRandomHeroesToBattleField(Teams team, IList<Int64> heroIdList, Int64 playerId) {
			// Greedy fill: each hero in shuffled order takes the first free shuffled cell that
			// fits its zone, if mana allows.
			var spawnedZones = new List<SpawnZoneVO>();

			var battleFieldGridService = ServiceRegistry.Get<BattleFieldGridService>();

			int remainingMana = ServiceRegistry.Get<ManaService>().GetRemainingMana(team);

			// Shuffles the caller's list in place, so the caller sees its order changed.
			heroIdList.Shuffle();

			var cells = battleFieldGridService.GetShuffledCells(team);

			for (int i = 0; i < heroIdList.Count; i++) {
				long id = heroIdList[i];


				var heroConfVO = ServiceRegistry.Get<HeroConfigurationService>().GetPlayerHeroConfiguration(playerId, id);
				var heroManaCost = heroConfVO.Balancing.BaseManaValue;

				//if enough mana is left -> search if free space is available
				if (remainingMana >= heroManaCost) {
					for (int j = 0; j < cells.Count; j++) {
						var cell = cells[j];
						int cols = heroConfVO.Balancing.GridColumns;
						int rows = heroConfVO.Balancing.GridRows;

						// false is passed so the free-space check only queries the grid; the zone
						// is claimed explicitly below.
						var vo = battleFieldGridService.CreateZoneIfFree(cell, cols, rows, team, false);

						if (vo.IsValid()) {
							spawnedZones.Add(vo);
							vo.HeroId = id;
							// The hero is added to the grid right away so later heroes in this
							// loop see its cells as taken.
							battleFieldGridService.AddHeroToGrid(vo, -1, team);
							remainingMana -= heroManaCost;
							break;
						}
					}
				}
			}
			// Runs after placement, even when no hero fitted.
			battleFieldGridService.CleanZones(team);
			return spawnedZones;
		}
	}
}
