using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.impl;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.Services
{
	/// <summary>
	/// Reads chest balancing through the provider on each access, so it always reflects the
	/// provider's current data.
	/// </summary>
	public class ChestConfigurationService : BaseService
	{
		#region Properties

		private Dictionary<int, ChestConfigurationVO> configurations
		{
			get { return ExternalDependenciesRegistry.Get<IChestConfigurationProvider>().GetChestConfiguration(); }
		}

		private ChestSystemConfigurationVO chestSystemConfiguration
		{
			get { return ExternalDependenciesRegistry.Get<IChestConfigurationProvider>().GetChestSystemConfiguration(); }
		}

		private DomainLookUpTable<float, float> chestUnlockPriceLookUp
		{
			get { return ExternalDependenciesRegistry.Get<IChestConfigurationProvider>().GetUnlockPriceLookUp(); }
		}

		#endregion

		#region Public

		/// <summary>
		/// Gets the chest slot amount.
		/// </summary>
		/// <returns>The chest slot amount.</returns>
		public int GetChestSlotAmount()
		{
			return chestSystemConfiguration.ChestSlotAmount;
		}

		/// <summary>
		/// Gets the free chest slot amount.
		/// </summary>
		/// <returns>The free chest slot amount.</returns>
		public int GetFreeChestSlotAmount()
		{
			return chestSystemConfiguration.FreeChestSlotAmount;
		}

		/// <summary>
		/// Gets the free chest interval.
		/// </summary>
		/// <returns>Free Chest Button unlock interval.</returns>
		public int GetFreeChestInterval()
		{
			return chestSystemConfiguration.FreeChestInterval;
		}

		/// <summary>
		/// Gets the required crown points.
		/// </summary>
		/// <returns>The required crown chest points.</returns>
		public int GetRequiredCrownPoints()
		{
			return chestSystemConfiguration.RequiredCrownChestPoints;
		}

		/// <summary>
		/// Gets the Unlock price by chest configId.and remainingDuration.
		/// </summary>
		/// <returns>The unlock price.</returns>
		public int GetUnlockPrice(int configId, float remainingDuration)
		{
			var chestConfig = GetChestConfiguration(configId);
			return GetUnlockPrice(chestConfig, remainingDuration);
		}

		/// <summary>
		/// Gets the Unlock price by chest configuration and remainingDuration.
		/// </summary>
		/// <returns>The unlock price.</returns>
		public int GetUnlockPrice(ChestConfigurationVO chestConfig, float remainingDuration)
		{
			// Fraction of the unlock time still left, e.g. 30 of 120 seconds gives 0.25.
			var progress = remainingDuration / chestConfig.UnlockDuration; //Get percentage
			// The lookup table maps remaining time to a price factor.
			float percentage = chestUnlockPriceLookUp.GetValue(progress);

			// Rounded up, e.g. a start price of 10 with factor 0.33 costs 4.
			return (int) Math.Ceiling(chestConfig.StartHardCurrencyUnlockPrice * percentage);
		}

		/// <summary>
		/// Gets the chest configuration containing all chest details.
		/// </summary>
		/// <returns>The chestConfiguration</returns>
		/// <param name="chestId">The id of the chest.</param>
		public ChestConfigurationVO GetChestConfiguration(int chestId)
		{
			ChestConfigurationVO configuration = null;
			// An unknown id logs an error and returns the null configuration instead of throwing,
			// so callers never receive null.
			if(!configurations.TryGetValue(chestId, out configuration))
			{
				Log.Error(LogCategory.GENERAL, 1, string.Format("[ChestConfigurationService] No balancing data for the chest '{0}' found!", chestId));
				configuration = ChestConfigurationVO.NullConfiguration;
			}

			return configuration;
		}

		#endregion
	}
}
