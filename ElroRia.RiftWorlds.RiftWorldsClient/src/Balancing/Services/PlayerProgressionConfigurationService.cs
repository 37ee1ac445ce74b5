using System.Collections.Generic;

using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;


namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services
{
	/// <summary>
	/// Loads level data lazily on first use and keeps it for the rest of the service's life.
	/// </summary>
	public class PlayerProgressionConfigurationService : BaseService
	{
		Dictionary<int, PlayerLevelConfigurationVO> playerLevels;


		public PlayerLevelConfigurationVO GetPlayerLevelConfiguration(int level)
		{
			// Must come before the lookup, since playerLevels is null until it runs.
			Initialize();

			PlayerLevelConfigurationVO playerLevel;
			if (playerLevels.TryGetValue(level, out playerLevel))
				return playerLevel;

			// A missing level returns null, and callers use that null as the signal that the
			// maximum level is reached.
			Log.Warning(LogCategory.Gameplay, 3, string.Format("[PlayerProgressionConfigurationService] No balancing data for player level '{0}' found!", level));
			return null;
		}


		/// <summary>
		/// Is max player level is reached
		/// </summary>
		/// <returns><c>true</c>, if max player level is reached, <c>false</c> otherwise.</returns>
		public bool MaxPlayerLevelReached(int level)
		{
			// The maximum is reached when the next level has no entry, so any gap in the level
			// table also counts as the maximum.
			return GetPlayerLevelConfiguration(level + 1) == null;
		}


		/// <summary>
		/// Gets the player progress percentage.
		/// </summary>
		/// <returns>The player progress percentage.</returns>
		public float GetPlayerProgressPercentage(PlayerVO player)
		{
			// Max player level reached
			if (MaxPlayerLevelReached(player.Level.Value))
				return 1f;

			// Get data
			int xpRequiredForNextLevel = GetPlayerLevelConfiguration(player.Level.Value + 1).RequiredXp;
			// This is current XP divided by the next level's requirement; for example, 150 of 600
			// gives 0.25. A requirement of 0 gives infinity or NaN.
			int currentXP = player.Xp.Value;
			
			// Calculate progress
			return ( (float) currentXP / (float) xpRequiredForNextLevel );
		}


		/// <summary>
		/// Gets the required xp for next level.
		/// </summary>
		/// <returns>The required xp for next level.</returns>
		/// <param name="level">Level.</param>
		public int GetRequiredXpForNextLevel(int level)
		{
			// Max player level reached
			if (MaxPlayerLevelReached(level))
				return 0;

			// The max check above guarantees the entry exists, so this cannot dereference null.
			return GetPlayerLevelConfiguration(level + 1).RequiredXp;
		}


		// Load player level balancing data
		void Initialize()
		{
			// The provider is asked only once; an empty result is cached as well and never
			// reloaded.
			if (playerLevels == null)
			{
				playerLevels = ExternalDependenciesRegistry.Get<IPlayerProgressionConfigurationProvider>().GetPlayerLevelConfigurations();
			}
		}
	}
}
