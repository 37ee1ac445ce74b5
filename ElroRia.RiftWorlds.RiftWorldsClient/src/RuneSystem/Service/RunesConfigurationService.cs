/*
 * Answers rune cost and drop questions from balancing tables fetched through
 * ExternalDependenciesRegistry. Each table is fetched the first time a method needs it and then
 * cached in a field for the service's lifetime; the constructor loads nothing. Most lookups are
 * linear scans, and several log a miss through Log.Error instead of throwing. The three power-up
 * methods share one upgrade configuration, whose soft and hard currency tables are both keyed by
 * star count and then by target level.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service
{
    public class RunesConfigurationService : BaseService
	{
		/// <summary>
		/// Each table field stays null until a method first needs it, which is how the lazy loads
		/// detect first use.
		/// </summary>
		private RuneDropConfigVO[] runeDropConfigs;
		private RuneUnequipCostVO[] runeUnequipCosts;
	    private RuneSellCostsSetVO[] runeSellCostsSet;
	    private RuneSellCostsPositionFactorVO[] runeSellCostsPositionFactor;
	    private RuneSellCostsStarGradeFactorVO[] runeSellCostsStarGradeFactor;
	    private RuneSellCostsStatusFactorVO[] runeSellCostsStatusFactor;
		/// <summary>
		/// Holds both the soft and the hard currency upgrade tables, each keyed by stars and then
		/// by level.
		/// </summary>
		private RuneUpgradeConfigurationVO runeUpgradeConfiguration;
		
		public RunesConfigurationService()
		{
		}

		/// <summary>
		/// Scans for the entry whose Stars equals runeStars and wraps its Cost as soft currency;
		/// for example, runeStars 3 picks the Stars == 3 row.
		/// </summary>
		public CostVO GetRuneUnequipCost( int runeStars )
		{
			if( runeUnequipCosts == null )
			{
				runeUnequipCosts = ExternalDependenciesRegistry.Get<
					IRuneUnequipCostsConfigurationProvider>()
					.GetRuneUnequipCostsConfigurations();
			}

			for ( int i = 0; i < runeUnequipCosts.Length; i++ )
			{
				if ( runeUnequipCosts[i].Stars == runeStars )
				{
					CostVO unequipCost = new CostVO();
					unequipCost.Currency = new CurrencyVO
					{
						SoftCurrencyAmount = runeUnequipCosts[i].Cost,
					};

					return unequipCost;
				}
			}

			// With no match, the miss is logged and the first entry's cost is used instead.
			Log.Error(LogCategory.Data, (int)LogError.NotLoaded, 
			          "No rune equip costs for stars == " + runeStars
					           + " available" );

			return new CostVO
			{
				Currency = new CurrencyVO
				{
					SoftCurrencyAmount = runeUnequipCosts[0].Cost,
				},
			};
		}

	    /// <summary>
	    /// Sell price in soft currency, built from four tables fetched on first use. With set base
	    /// B, generic base G, position factor P, grade factor S and innate factor I, cost = B*P*S +
	    /// G*P*S*I, truncated to int. For example, B 100, G 50, P 1.5, S 2 and I 0.5 give 300 + 75
	    /// = 375.
	    /// </summary>
	    public CostVO GetRuneSellCost( RuneVO rune )
	    {
		    if ( runeSellCostsSet == null )
		    {
			    runeSellCostsSet = ExternalDependenciesRegistry.
				    Get<IRuneSellCostsSetConfigurationProvider>().
				    GetRuneSellCostsSetConfigurations();
		    }
		    if ( runeSellCostsPositionFactor == null )
		    {
			    runeSellCostsPositionFactor = ExternalDependenciesRegistry.
				    Get<IRuneSellCostsPositionFactorConfigurationProvider>().
				    GetRuneSellCostsPositionFactorConfigurations();
		    }
		    if ( runeSellCostsStarGradeFactor == null )
		    {
			    runeSellCostsStarGradeFactor = ExternalDependenciesRegistry.
				    Get<IRuneSellCostsStarGradeFactorConfigurationProvider>().
				    GetRuneSellCostsStarGradeFactorConfigurations();
		    }
		    if ( runeSellCostsStatusFactor == null )
		    {
			    runeSellCostsStatusFactor = ExternalDependenciesRegistry.
				    Get<IRuneSellCostsStatusFactorConfigurationProvider>().
				    GetRuneSellCostsStatusFactorConfigurations();
		    }

		    // -1 marks each factor as not yet found. A lookup that misses only logs, and the
		    // calculation still runs with whatever value remains.
		    float baseSetValue = -1.0f;
		    float baseValue = -1.0f;
		    float positionFactor = -1.0f;
		    float innateFactor = -1.0f;
		    float gradeFactor = -1.0f;
		    
		    for ( int i = 0; i < runeSellCostsSet.Length; i++ )
		    {
			    if ( runeSellCostsSet[i].RuneSetId == rune.SetId )
			    {
				    baseSetValue = runeSellCostsSet[i].BaseValue;
					break;
			    }
		    }
		    
		    if ( baseSetValue == -1.0f )
		    {
				Log.Error(LogCategory.Data, (int)LogError.NotLoaded, 
							  "No base set value for setID == " + rune.SetId
					           + " available" );
		    }

		    // The generic base value always comes from the row whose RuneSetId is 1, whatever the
		    // rune's own set.
		    for ( int i = 0; i < runeSellCostsSet.Length; i++ )
		    {
			    if ( runeSellCostsSet[i].RuneSetId == 1 )
			    {
				    baseValue = runeSellCostsSet[i].BaseValue;
					break;
			    }
		    }
		    
		    if ( baseValue == -1.0f )
		    {
				Log.Error(LogCategory.Data, (int)LogError.NotLoaded, 
							  "No base value for setID == " + rune.SetId
					           + " available" );
		    }

		    for ( int i = 0; i < runeSellCostsPositionFactor.Length; i++ )
		    {
			    if ( runeSellCostsPositionFactor[i].RuneTypeId == rune.Type )
			    {
				    positionFactor = runeSellCostsPositionFactor[i].Factor;
					break;
			    }
		    }
		    
		    if ( positionFactor == -1.0f )
		    {
				Log.Error(LogCategory.Data, (int)LogError.NotLoaded, 
							  "No position factor for type == " + rune.Type
					           + " available" );
		    }
		    
		    for ( int i = 0; i < runeSellCostsStarGradeFactor.Length; i++ )
		    {
			    if ( runeSellCostsStarGradeFactor[i].Stars == rune.Stars )
			    {
				    gradeFactor = runeSellCostsStarGradeFactor[i].Factor;
					break;
			    }
		    }
		    
		    if ( gradeFactor == -1.0f )
		    {
				Log.Error(LogCategory.Data, (int)LogError.NotLoaded, 
							  "No grade factor for stars == " + rune.Stars
					           + " available" );
		    }
		    
		    RuneSellCostsStatusFactorVO statusFactorVO = null;
		   	
			// The status row is chosen by the number of secondary effects; more than four is
			// logged but still looked up.
			int count = rune.SecondaryEffects.Count;
			
			if ( count > 4 )
			{
				Log.Error( LogCategory.Data, (int)LogError.NotLoaded, 
							   "rune has more than 4 secondary effects" );
			}
		    
		    for ( int i = 0; i < runeSellCostsStatusFactor.Length; i++ )
		    {
			    if ( runeSellCostsStatusFactor[i].StatusId == count )
			    {
					statusFactorVO = runeSellCostsStatusFactor[i];
					break;
			    }
		    }
		    
		    if ( statusFactorVO == null )
		    {
				Log.Error(LogCategory.Data, (int)LogError.NotLoaded, 
							  "No status factor for status == " + count
					           + " available" );
		    }
			else if ( rune.InnateEffect == null )
			{
				// A rune with no innate effect takes NotInnateFactor, otherwise InnateFactor. If
				// no status row matched, innateFactor stays -1.
				innateFactor = statusFactorVO.NotInnateFactor;
			}
			else
			{
				innateFactor = statusFactorVO.InnateFactor;
			}

		    float cost = baseSetValue * positionFactor * gradeFactor;
		    cost += baseValue * positionFactor * gradeFactor
		    		* innateFactor;
		    
		    CostVO statusCost = new CostVO();
		    // The cast to int truncates toward zero, so 375.9 becomes 375.
		    statusCost.Currency = new CurrencyVO { SoftCurrencyAmount = (int)cost };
		    return statusCost;
	    }
	    
	    /// <summary>
	    /// Looks up the cost of moving one level up: the outer key is the rune's Stars and the
	    /// inner key is Level + 1, so Stars 3 at Level 4 reads table[3][5]. If either key is
	    /// missing, the miss is logged and 0 is returned.
	    /// </summary>
	    private int GetRunePowerUpCost( RuneVO runeToPowerup, 
			Dictionary<int, Dictionary<int, int>> runeUpgradeCost )
	    {
		    int potentialNextLevel = runeToPowerup.Level + 1;

			Dictionary<int, int> costByLevel;
			
			int result;
			
			if ( runeUpgradeCost.TryGetValue( runeToPowerup.Stars, out costByLevel )
				&& costByLevel.TryGetValue( potentialNextLevel, out result ) )
			{
				return result;
			}
			
			Log.Error(LogCategory.Data, (int)LogError.NotLoaded, 
						  "No upgrade cost for stars == " + runeToPowerup.Stars
				           + " and level == " + potentialNextLevel
						   + " available" );

			return 0;
	    }

		/// <summary>
		/// Uses the same stars-then-next-level lookup on the soft currency table only, without
		/// logging. A result of true only means a cost row exists for Level + 1.
		/// </summary>
		public bool CanRuneBePoweredUp( RuneVO runeToPowerup )
		{
			if ( runeUpgradeConfiguration == null )
			{
				runeUpgradeConfiguration = ExternalDependenciesRegistry.Get<IRuneUpgradeConfigurationProvider>()
					.GetRuneUpgradeConfiguration();
			}

			int potentialNextLevel = runeToPowerup.Level + 1;

			Dictionary<int, int> costByLevel;
			
			int result;
			
			if ( runeUpgradeConfiguration.RuneUpgradeSCCost.TryGetValue( runeToPowerup.Stars, out costByLevel )
				&& costByLevel.TryGetValue( potentialNextLevel, out result ) )
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Takes the cost from the soft currency table and places it in SoftCurrencyAmount; it is 0
		/// when no row exists.
		/// </summary>
		public CostVO GetRunePowerUpCost( RuneVO runeToPowerup )
		{
			if ( runeUpgradeConfiguration == null )
			{
				runeUpgradeConfiguration = ExternalDependenciesRegistry.Get<IRuneUpgradeConfigurationProvider>()
					.GetRuneUpgradeConfiguration();
			}
			int cost = GetRunePowerUpCost( runeToPowerup, runeUpgradeConfiguration.RuneUpgradeSCCost );
			
			CostVO result = new CostVO();
			result.Currency = new CurrencyVO { SoftCurrencyAmount = cost };
			return result;
		}

		/// <summary>
		/// Same lookup on the hard currency table, with the result placed in HardCurrencyAmount.
		/// </summary>
		public CostVO GetRunePowerUpCostForGuaranteedChance( RuneVO runeToPowerup )
		{
			if ( runeUpgradeConfiguration == null )
			{
				runeUpgradeConfiguration = ExternalDependenciesRegistry.Get<IRuneUpgradeConfigurationProvider>()
					.GetRuneUpgradeConfiguration();
			}
			
			int cost = GetRunePowerUpCost( runeToPowerup, runeUpgradeConfiguration.RuneUpgradeHCCost );
			
			CostVO result = new CostVO();
			result.Currency = new CurrencyVO { HardCurrencyAmount = cost };
			return result;
		}

		/// <summary>
		/// Returns the first config with a matching Id, or null without logging when none exists.
		/// </summary>
		public RuneDropConfigVO GetRuneDropConfigForId( int id )
		{
			if( runeDropConfigs == null )
			{
				runeDropConfigs = ExternalDependenciesRegistry.Get<
					IRuneDropConfigConfigurationProvider>()
					.GetRuneDropConfigConfigurations();
			}

			for ( int i = 0; i < runeDropConfigs.Length; i++ )
			{
				if ( runeDropConfigs[i].Id == id )
				{
					return runeDropConfigs[i];
				}
			}
			
			return null;
		}
	}
}
