/*
 * Tracks the selected PvE world and difficulty and answers lock queries from the progress data.
 * The selection lives in PvEBattleModel and is written to key-value storage on each change. The
 * constructor reads the selection back and rebuilds the current zone through PvEWorldsService.
 * Lock and progress queries read PvEProgressModel's PvEProgressVO and treat missing data as
 * locked.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.VOs;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Services
{
    public class PvEProgressService : BaseService
    {
        private const string progressServiceWorldPreferenceKey = "progressServiceWorld";
        private const string progressServiceDifficultyPreferenceKey = "progressServiceDifficulty";

        private readonly ILocalKeyValueStorageProvider keyValueStorageProvider;
        private readonly PvEWorldsService pveWorldsService;

        /// <summary>
        /// Fetched from ModelRegistry on every access rather than cached, so the service works on
        /// whichever instance the registry currently holds.
        /// </summary>
        private PvEBattleModel battleModel
        {
            get { return ModelRegistry.Get<PvEBattleModel>(); }
        }

        public PvEProgressService(PvEWorldsService pveWorldsService, ILocalKeyValueStorageProvider keyValueStoreProvider)
        {
            keyValueStorageProvider = keyValueStoreProvider;
            this.pveWorldsService = pveWorldsService;
            // This runs inside the constructor, so PvEBattleModel and the world entities from
            // pveWorldsService must exist before this service is created.
            UpdateFromLocalStorage();
        }

        public PvEBattleProgress GetBattleProgressByBattleId(int battleId)
        {
            PvEProgressVO pvEProgressVO = ModelRegistry.Get<PvEProgressModel>().PvEProgressVO;
            BattleVO battle;
            if (pvEProgressVO != null && pvEProgressVO.AllBattles.TryGetValue(battleId, out battle))
            {
                return battle.Progress;
            }
            // Missing progress data and an unknown battle id both read as Locked.
            return PvEBattleProgress.Locked;
        }

        public IPvEWorldEntity GetCurrentPvEWorld()
        {
            // Relies on CurrentPvEZone having been set, which the constructor does through
            // SetCurrentZone.
            return battleModel.CurrentPvEZone.PvEWorld;
        }

        public bool IsWorldLocked(Worlds world)
        {
            PvEProgressVO progressVO = ModelRegistry.Get<PvEProgressModel>().PvEProgressVO;
            if (progressVO == null)
            {
                return true;
            }

            // Only the first zone entry for the world decides. It is unlocked when at least one of
            // its battles is not Locked; a matching zone with no battles, or no matching zone at
            // all, counts as locked.
            for (int i = 0; i < progressVO.ZoneProgress.Count; i++)
            {
                ZoneProgressVO zone = progressVO.ZoneProgress[i];
                if (zone.World == world)
                {
                    bool isLocked = true;
                    foreach (KeyValuePair<int, BattleVO> battle in zone.Battles)
                    {
                        if (battle.Value.Progress != PvEBattleProgress.Locked)
                        {
                            isLocked = false;
                            break;
                        }
                    }

                    return isLocked;
                }
            }

            return true;
        }

        public bool IsDifficultyLocked(Worlds world, PvEDifficulties difficulty)
        {
            PvEProgressVO progressVO = ModelRegistry.Get<PvEProgressModel>().PvEProgressVO;
            if (progressVO == null)
            {
                return true;
            }
            for (int i = 0; i < progressVO.ZoneProgress.Count; i++)
            {
                ZoneProgressVO zone = progressVO.ZoneProgress[i];
                // Same rule as IsWorldLocked, but the zone must match both the world and the
                // difficulty.
                if (zone.World == world && zone.Difficulty == difficulty)
                {
                    bool isLocked = true;
                    foreach (KeyValuePair<int, BattleVO> battle in zone.Battles)
                    {
                        if (battle.Value.Progress != PvEBattleProgress.Locked)
                        {
                            isLocked = false;
                            break;
                        }
                    }

                    return isLocked;
                }
            }
            return true;
        }

        public void SetCurrentWorld(Worlds world)
        {
            if (IsWorldLocked(world) == false)
            {
                // Starts from the current difficulty and lowers the enum's underlying value by one
                // until that difficulty is unlocked for the world. Example: if the current value
                // is 2, value 2 is locked and value 1 is unlocked, the zone for value 1 is chosen.
                PvEDifficulties difficulty = GetCurrentDifficulty();
                while (IsDifficultyLocked(world, difficulty))
                {
                    difficulty--;
                }
                SetCurrentZone(world, difficulty);
            }
            else
            {
                Log.Warning(LogCategory.PVE, 1, "Trying to set locked world as current=" + world);
            }
        }

        public PvEDifficulties GetCurrentDifficulty()
        {
            return battleModel.CurrentDifficulty;
        }

        public void SetCurrentDifficulty(PvEDifficulties newDifficulty)
        {
            // Only the difficulty changes here; CurrentPvEZone stays as it was, unlike
            // SetCurrentZone, which also reloads the zone.
            battleModel.CurrentDifficulty = newDifficulty;
            SaveToLocalStorage();
        }


        private void SaveToLocalStorage()
        {
            // World and difficulty are stored as their integer enum values, and Save runs only
            // after both are set.
            keyValueStorageProvider.SetInt(progressServiceWorldPreferenceKey, (int)battleModel.CurrentWorldType);
            keyValueStorageProvider.SetInt(progressServiceDifficultyPreferenceKey, (int)battleModel.CurrentDifficulty);
            keyValueStorageProvider.Save();
        }

        private void UpdateFromLocalStorage()
        {
            // When nothing has been stored yet, the defaults Forest and Normal are used.
            Worlds storedWorld = (Worlds)keyValueStorageProvider.GetInt(progressServiceWorldPreferenceKey, (int)Worlds.Forest);
            PvEDifficulties storedDifficulty = (PvEDifficulties)keyValueStorageProvider.GetInt(progressServiceDifficultyPreferenceKey, (int)PvEDifficulties.Normal);
            SetCurrentZone(storedWorld, storedDifficulty);
        }

        private void SetCurrentZone(Worlds world, PvEDifficulties difficulty)
        {
            // The difficulty is set first, and the zone is then taken from the world entity for
            // that same difficulty. The result is written back to storage, which also happens when
            // the constructor restores the stored selection.
            battleModel.CurrentDifficulty = difficulty;
            IPvEWorldEntity pveWorld = pveWorldsService.GetWorld(world);
            battleModel.CurrentPvEZone = pveWorld.GetZone(difficulty);
            SaveToLocalStorage();
        }

    }
}
