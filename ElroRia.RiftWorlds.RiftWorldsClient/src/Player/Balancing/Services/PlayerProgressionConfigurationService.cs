/*
 * Answers player-level questions from a level-to-configuration dictionary that is loaded lazily on
 * first use.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Balancing.Services
{
    public class PlayerProgressionConfigurationService : BaseService
    {
        private Dictionary<int, PlayerLevelConfigurationVO> playerLevels;

        /// <summary>
        /// A missing level logs a warning and returns null. The maximum-level checks below rely on
        /// that null.
        /// </summary>
        public PlayerLevelConfigurationVO GetPlayerLevelConfiguration(int level)
        {
            Initialize();

            PlayerLevelConfigurationVO playerLevelConfigurationVO;
            if (playerLevels.TryGetValue(level, out playerLevelConfigurationVO))
                return playerLevelConfigurationVO;

            Log.Warning(LogCategory.BALANCING, 3, "[PlayerProgressionConfigurationService] No balancing data for player level '" + level + "' found!");
            return null;
        }

        /// <summary>
        /// True when level + 1 has no entry. With levels 1 to 10 configured, level 10 looks up 11,
        /// gets null and returns true, logging a warning each time.
        /// </summary>
        public bool MaxPlayerLevelReached(int level)
        {
            return GetPlayerLevelConfiguration(level + 1) == null;
        }

        /// <summary>
        /// Divides the player's Xp by the next level's RequiredXp. For example, 50 / 200 gives
        /// 0.25. At max level it returns 1. A RequiredXp of 0 gives infinity or NaN from the float
        /// division.
        /// </summary>
        public float GetPlayerProgressPercentage(PlayerVO player)
        {
            if (MaxPlayerLevelReached(player.Level))
                return 1f;

            int requiredXp = GetPlayerLevelConfiguration(player.Level + 1).RequiredXp;
            int currentXp = player.Xp;
            return (float)currentXp / (float)requiredXp;
        }

        /// <summary>
        /// Returns 0 at max level, so 0 also means that no next level exists.
        /// </summary>
        public int GetRequiredXpForNextLevel(int level)
        {
            if (MaxPlayerLevelReached(level))
                return 0;

            int requiredXp = GetPlayerLevelConfiguration(level + 1).RequiredXp;
            return requiredXp;
        }

        /// <summary>
        /// The provider is called only while the cache is null. A loaded empty dictionary is kept
        /// and never reloaded.
        /// </summary>
        private void Initialize()
        {
            if (playerLevels == null)
                playerLevels = ExternalDependenciesRegistry.Get<IPlayerProgressionConfigurationProvider>().GetPlayerLevelConfigurations();
        }
    }
}
