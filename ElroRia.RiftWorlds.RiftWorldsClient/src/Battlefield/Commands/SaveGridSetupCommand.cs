/*
 * Copies Team1's occupied grid zones into the saved grid model, one entry per zone with the hero
 * id and the X and Y of the zone's first cell. SaveGridService then writes that model to local
 * storage.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands
{
    public class SaveGridSetupCommand : Command
    {
        public override void Execute()
        {
            var spawnedZones = ModelRegistry.Get<BattleFieldModel>().OccupiedZones[Team.Enums.Teams.Team1];
            var savedZoneConfiguration = ModelRegistry.Get<SavedGridModel>().currentSavedConfiguration;
            // Clearing first makes the saved list mirror the grid, so heroes removed since the
            // last save drop out.
            savedZoneConfiguration.SavedZones.Clear();
            for (int i = 0; i < spawnedZones.Count; i++)
            {
                var spawnedZone = spawnedZones[i];
                var spawnedZoneCell = spawnedZone.Cells[0];
                savedZoneConfiguration.SavedZones.Add(new GridSavedZoneVO(spawnedZone.HeroId, spawnedZoneCell.X, spawnedZoneCell.Y));
            }
            ServiceRegistry.Get<SaveGridService>().SaveCurrentSetup();
        }
    }
}
