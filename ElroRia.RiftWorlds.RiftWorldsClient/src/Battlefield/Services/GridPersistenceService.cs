/*
 * Stores and restores the player's hero placement on the battlefield grid, one layout per active
 * team, as JSON in local key-value storage. Saving writes whatever SavedGridModel currently holds.
 * Loading reads the JSON back into SavedGridModel and rebuilds spawn zones through
 * BattleFieldGridService.CreateZoneIfFree. HasSavedData and IsSetupEqualToSaved both call
 * LoadSavedSetup, so they also replace SavedGridModel's configuration and call CreateZoneIfFree.
 */
using System.Collections.Generic;

using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;
using Pathfinding.Serialization.JsonFx;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services
{
    public class GridPersistenceService : BaseService
    {
        /// <summary>
        /// The team id is appended to this key, so team 5's layout is stored under
        /// "SavedGridSetup5".
        /// </summary>
        private const string saveGridKey = "SavedGridSetup";

        private readonly ILocalKeyValueStorageProvider keyValueStorageProvider;

        internal GridPersistenceService()
        {
            keyValueStorageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
        }

        public void SaveCurrentSetup()
        {
            // Nothing is written while in the playground, so a playground arrangement never
            // replaces a team's saved layout.
            if (ModelRegistry.Get<PlaygroundModel>().IsInPlayground)
            {
                return;
            }

            TeamVO team = ServiceRegistry.Get<TeamService>().GetCurrentActiveTeam();
            // The JSON comes from the model, not from the grid, so the model has to be updated
            // before this method is called.
            string json = JsonWriter.Serialize(ModelRegistry.Get<SavedGridModel>().currentSavedConfiguration);
            keyValueStorageProvider.SetString(saveGridKey + team.Id, json);
            keyValueStorageProvider.Save();
        }

        public GridSavedZoneConfigurationVO GetCurrentTeamSavedLayout()
        {
            TeamVO team = ServiceRegistry.Get<TeamService>().GetCurrentActiveTeam();
            return GetTeamSavedLayout(team.Id);
        }

        private GridSavedZoneConfigurationVO GetTeamSavedLayout(int teamId)
        {
            string key = saveGridKey + teamId;
            // Returns null when nothing has been stored for the team.
            if (keyValueStorageProvider.HasKey(key))
            {
                string json = keyValueStorageProvider.GetString(key, "");
                GridSavedZoneConfigurationVO configuration = JsonReader.Deserialize<GridSavedZoneConfigurationVO>(json);
                return configuration;
            }
            return null;
        }

        public List<SpawnZoneVO> LoadSavedSetup()
        {
            GridSavedZoneConfigurationVO savedConfiguration = GetCurrentTeamSavedLayout();
            if (savedConfiguration == null)
            {
                return null;
            }

            ModelRegistry.Get<SavedGridModel>().currentSavedConfiguration = savedConfiguration;
            List<SpawnZoneVO> zones = new List<SpawnZoneVO>();
            TeamVO team = ServiceRegistry.Get<TeamService>().GetCurrentActiveTeam();

            for (int i = 0; i < savedConfiguration.SavedZones.Count; ++i)
            {
                GridSavedZoneVO savedZone = savedConfiguration.SavedZones[i];
                // A saved hero for which the current player has no configuration is skipped.
                HeroConfigurationVO heroConfiguration = ServiceRegistry.Get<HeroConfigurationService>().GetCurrentPlayerHeroConfiguration(savedZone.HeroId);
                if (heroConfiguration == null)
                {
                    continue;
                }

                // Asks for a Team1 zone at the saved cell, sized to the hero's grid rows and
                // columns. The hero is kept only when a valid zone comes back and the hero is
                // still in the active team.
                SpawnZoneVO zone = ServiceRegistry.Get<BattleFieldGridService>().CreateZoneIfFree(new Cell(savedZone.X, savedZone.Y), heroConfiguration.Balancing.GridRows, heroConfiguration.Balancing.GridColumns, Teams.Team1, true);
                if (zone.IsValid() && team.HeroIds.Contains(savedZone.HeroId))
                {
                    zone.HeroId = savedZone.HeroId;
                    zones.Add(zone);
                }
            }
            // The list is empty, not null, when every saved hero was dropped; null means nothing
            // was saved.
            return zones;
        }

        public bool HasSavedData()
        {
            TeamVO team = ServiceRegistry.Get<TeamService>().GetCurrentActiveTeam();
            string key = saveGridKey + team.Id;
            if (!keyValueStorageProvider.HasKey(key))
            {
                return false;
            }

            // The key check skips loading when nothing is stored. A stored layout whose heroes
            // were all dropped also counts as having no data.
            List<SpawnZoneVO> savedZones = LoadSavedSetup();
            return !savedZones.IsNullOrEmpty();
        }

        /// <summary>
        /// Compares without regard to order. The counts must match, and each saved zone needs an
        /// occupied Team1 zone with the same hero id and a first cell equal under Cell's ==
        /// operator. For example, saved heroes 7 and 9 match the field even if OccupiedZones lists
        /// 9 first.
        /// </summary>
        public bool IsSetupEqualToSaved()
        {
            List<SpawnZoneVO> savedZones = LoadSavedSetup();
            InternalList<SpawnZoneVO> occupiedZones = ModelRegistry.Get<BattleFieldModel>().OccupiedZones[Teams.Team1];
            // A missing save counts as not equal.
            if (savedZones == null || savedZones.Count != occupiedZones.Count)
            {
                return false;
            }

            for (int i = 0; i < savedZones.Count; ++i)
            {
                SpawnZoneVO savedZone = savedZones[i];
                bool found = false;
                for (int j = 0; j < occupiedZones.Count; ++j)
                {
                    SpawnZoneVO occupiedZone = occupiedZones[j];
                    if (occupiedZone.HeroId == savedZone.HeroId && occupiedZone.Cells[0] == savedZone.Cells[0])
                    {
                        found = true;
                    }
                }
                if (!found)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
