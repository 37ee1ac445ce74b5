/*
 * Stores and restores Team1 hero placement for each active team as JSON in local key-value
 * storage, under the fixed prefix plus the team id. Saving serializes the SavedGridModel's current
 * configuration. Loading deserializes it back into that model and turns each saved hero and cell
 * into a spawn zone through the grid service. HasSavedData and IsSetupEqualToSaved both load the
 * setup, so each call also replaces the model's configuration with the stored one.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using System.Collections.Generic;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using Pathfinding.Serialization.JsonFx;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services
{
    public class SaveGridService : BaseService
    {
        /// <summary>
        /// This is only a prefix: the team id is appended, so each team keeps its own layout, for
        /// example key SavedGridSetup7 for team 7.
        /// </summary>
        private const string saveGridKey = "SavedGridSetup";

        /// <summary>
        /// Resolved once in the constructor, so this service uses the provider registered at
        /// construction for its whole life.
        /// </summary>
        private readonly ILocalKeyValueStorageProvider keyValueStorageProvider;

        internal SaveGridService()
        {
            keyValueStorageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
        }

        public void SaveCurrentSetup()
        {
            var playgroundModel = ModelRegistry.Get<PlaygroundModel>();
            // Layouts arranged in the playground are never written, so the stored layout stays as
            // it was.
            if (playgroundModel.IsInPlayground)
            {
                return;
            }
            var teamService = ServiceRegistry.Get<TeamService>();
            TeamVO teamVO = teamService.GetCurrentActiveTeam();
            var savedGridModel = ModelRegistry.Get<SavedGridModel>();
            var savedGridModelVO = savedGridModel.currentSavedConfiguration;
            // Whatever the model holds is written as is, so SaveGridSetupCommand fills
            // currentSavedConfiguration before calling this method.
            var jsonValue = JsonWriter.Serialize(savedGridModelVO);
            keyValueStorageProvider.SetString(saveGridKey + teamVO.Id, jsonValue);
            // Save runs after SetString so the new entry is stored, not just set.
            keyValueStorageProvider.Save();
        }

        public List<SpawnZoneVO> LoadSavedSetup()
        {
            var teamService = ServiceRegistry.Get<TeamService>();
            var teamVO = teamService.GetCurrentActiveTeam();

            string teamkey = saveGridKey + teamVO.Id;
            if (keyValueStorageProvider.HasKey(teamkey))
            {
                string jsonValue = keyValueStorageProvider.GetString(teamkey, "");
                var gridSavedZoneConfiguration = JsonReader.Deserialize<GridSavedZoneConfigurationVO>(jsonValue);
                var savedGridModel = ModelRegistry.Get<SavedGridModel>();
                // The model takes the stored configuration before any zone is checked, so it keeps
                // the entries that are filtered out below.
                savedGridModel.currentSavedConfiguration = gridSavedZoneConfiguration;
                var loadedZones = new List<SpawnZoneVO>();

                for (int i = 0; i < gridSavedZoneConfiguration.SavedZones.Count; i++)
                {
                    var spawnZone = gridSavedZoneConfiguration.SavedZones[i];
                    // Saved heroes the player has no configuration for are skipped.
                    var heroConfiguration = ServiceRegistry.Get<HeroConfigurationService>().GetCurrentPlayerHeroConfiguration(spawnZone.HeroId);
                    if (heroConfiguration != null)
                    {
                        // The zone size comes from the hero's balancing grid rows and columns,
                        // anchored at the saved cell for Team1.
                        var zone = ServiceRegistry.Get<BattleFieldGridService>().CreateZoneIfFree(new Cell(spawnZone.X, spawnZone.Y), heroConfiguration.Balancing.GridRows, heroConfiguration.Balancing.GridColumns, Team.Enums.Teams.Team1, true);
                        // A zone is kept only if it is valid and the hero still belongs to the
                        // active team. For example, a hero taken out of the team since saving is
                        // dropped.
                        if (zone.IsValid() && teamVO.HeroIds.Contains(spawnZone.HeroId))
                        {
                            zone.HeroId = spawnZone.HeroId;
                            loadedZones.Add(zone);
                        }
                    }
                }

                // This list can be empty when every saved zone is filtered out. Null means only
                // that no key is stored.
                return loadedZones;
            }
            return null;
        }

        public bool HasSavedData()
        {
            TeamVO teamVO = ServiceRegistry.Get<TeamService>().GetCurrentActiveTeam();
            string teamkey = saveGridKey + teamVO.Id;
            if (keyValueStorageProvider.HasKey(teamkey))
            {
                var spawnedZones = LoadSavedSetup();
                // A stored entry that yields no usable zone counts as no saved data.
                if (spawnedZones.IsNullOrEmpty())
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        public bool IsSetupEqualToSaved()
        {
            var spawnedZones = LoadSavedSetup();
            var occupiedGridZones = ModelRegistry.Get<BattleFieldModel>().OccupiedZones[Team.Enums.Teams.Team1];
            // Differing counts already prove the setups differ, so no per-zone comparison is
            // needed.
            if (spawnedZones == null || spawnedZones.Count != occupiedGridZones.Count)
            {
                return false;
            }
            for (int i = 0; i < spawnedZones.Count; i++)
            {
                var spawnedZone = spawnedZones[i];
                bool sameZone = false;
                for (int j = 0; j < occupiedGridZones.Count; j++)
                {
                    var occupiedGridZone = occupiedGridZones[j];
                    // Zones match by hero id and first cell only. With equal counts, each saved
                    // zone finding such a partner makes the layouts count as equal.
                    if (occupiedGridZone.HeroId == spawnedZone.HeroId && occupiedGridZone.Cells[0] == spawnedZone.Cells[0])
                    {
                        sameZone = true;
                    }
                }
                if (!sameZone)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
