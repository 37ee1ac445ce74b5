/*
 * Replaces the player's current hero placement with the saved one when saved data exists and
 * differs from it. Every spawned player hero is removed through a signal, then each saved spawn
 * zone is spawned again for the current player, and an automatic placement is logged. Removal is
 * dispatched before spawning, so old and saved heroes never stand on the grid together.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands.Grid {
	using System;

	using ElroRia.RiftWorlds.Communication;
	using ElroRia.RiftWorlds.Communication.Commands;
	using ElroRia.RiftWorlds.Communication.Manage;

	using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
	using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
	using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;

	using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
	using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Signals;
	using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
	using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
	using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;

	using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

	/// <summary>
	/// Load the saved grid.
	/// </summary>
	///
	/// <seealso cref="ElroRia.RiftWorlds.Communication.Commands.Command" />
	internal class LoadSavedGridCommand : Command {
		public override void Execute() {
			GridPersistenceService gridPersistenceService = ServiceRegistry.Get<GridPersistenceService>();
			// Without saved data, or when the setup equals the saved one, nothing is removed,
			// spawned or logged.
			if (!gridPersistenceService.HasSavedData() || gridPersistenceService.IsSetupEqualToSaved()) {
				return;
			}

			var heroes = ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroes<ITarget>(Teams.Player);
			var removeHeroSignal = SignalRegistry<Int32, Teams>.Get<RemoveHeroSignal>();
			// Walks from the last hero to the first, so indices stay valid if a removal shrinks
			// this same list.
			for (Int32 i = heroes.Count - 1; i >= 0; i--) {
				removeHeroSignal.Dispatch(heroes[i].InGameId, heroes[i].Team);
			}

			var spawnZoneList = gridPersistenceService.LoadSavedSetup();
			if (spawnZoneList != null) {
				var currentPlayerId = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer().Id;
				var spawnHeroSignal = SignalRegistry<SpawnZoneVO, Teams, Boolean, Int64>.Get<SpawnHeroSignal>();
				for (Int32 i = 0; i < spawnZoneList.Count; i++) {
					spawnHeroSignal.Dispatch(spawnZoneList[i], Teams.Player, true, currentPlayerId);
				}
			}

			// Also logged when LoadSavedSetup returns null and no hero was spawned.
			SignalRegistry<AutoPlaceTypes>.Get<LogAutoPlaceTypeSignal>().Dispatch(AutoPlaceTypes.Auto);
		}
	}
}
