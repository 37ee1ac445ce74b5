/*
 * Rebuilds the saved grid configuration in SavedGridModel from the player's occupied zones, then
 * asks GridPersistenceService to save it, so the model must be filled before that call.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands.Grid {
	using System;

	using ElroRia.RiftWorlds.Communication;
	using ElroRia.RiftWorlds.Communication.Commands;
	using ElroRia.RiftWorlds.Communication.Manage;

	using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Model;
	using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
	using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
	using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

	/// <summary>
	/// Save the grid by commiting the current grid data to the grid persistence service.
	/// </summary>
	///
	/// <seealso cref="ElroRia.RiftWorlds.Communication.Commands.Command" />
	internal class SaveGridSetupCommand : Command {
		public override void Execute() {
			var troupeSetup = ModelRegistry.Get<BattleFieldModel>().OccupiedZones[Teams.Player];
			var currentGridConfiguration = ModelRegistry.Get<SavedGridModel>().currentSavedConfiguration;
			// Cleared first so zones from an earlier save do not stay alongside the new ones.
			currentGridConfiguration.SavedZones.Clear();
			for (Int32 i = 0; i < troupeSetup.Count; i++) {
				SpawnZoneVO spawnZoneVO = troupeSetup[i];

				// Each zone is stored by its first cell only, so every zone must have at least one
				// cell.
				var cell = spawnZoneVO.Cells[0];
				currentGridConfiguration.SavedZones.Add(new GridSavedZoneVO(spawnZoneVO.HeroId, cell.X, cell.Y));
			}

			ServiceRegistry.Get<GridPersistenceService>().SaveCurrentSetup();
		}
	}
}
