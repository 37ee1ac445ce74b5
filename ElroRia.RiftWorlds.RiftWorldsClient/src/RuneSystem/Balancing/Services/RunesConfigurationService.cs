/*
 * Computes rune economy values from balancing tables: soft-currency costs for unequipping and
 * selling a rune, soft- and hard-currency power-up costs, whether a power-up is possible, and drop
 * configs by id. Each table is fetched from its provider in ExternalDependenciesRegistry on the
 * first call that needs it and kept in a field for later calls. Every lookup is a linear scan or a
 * table query keyed by the rune's stars, set, type, level or secondary effect count. A missing
 * entry is logged under the economy category rather than thrown, and the method still returns a
 * value.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services
{
    public class RunesConfigurationService : BaseService
    {
        #region Properties

        /// <summary>
        /// Drop configs, filled on the first GetRuneDropConfigForId call and reused afterwards.
        /// </summary>
        private RuneDropConfigVO[] runeDropConfigs;
        /// <summary>
        /// Unequip costs per star count, filled on the first GetRuneUnequipCost call.
        /// </summary>
        private RuneUnequipCostVO[] runeUnequipCosts;

        /// <summary>
        /// The four sell tables below are each filled separately on the first GetRuneSellCost call,
        /// so a later call only queries the providers whose field is still null.
        /// </summary>
        private RuneSellCostsSetVO[] runeSellCostsSet;
        private RuneSellCostsPositionFactorVO[] runeSellCostsPositionFactor;
        private RuneSellCostsStarGradeFactorVO[] runeSellCostsStarGradeFactor;
        private RuneSellCostsStatusFactorVO[] runeSellCostsStatusFactor;

        /// <summary>
        /// Shared by CanRuneBePoweredUp and both public power-up cost methods; whichever of them
        /// runs first loads it and the others reuse it.
        /// </summary>
        private RuneUpgradeConfigurationVO runeUpgradeConfiguration;

        #endregion Properties

        #region Methods

        #region Unequip

        /// <summary>
        /// Unequip cost in soft currency for a rune with the given star count. An unknown star
        /// count logs an error and falls back to the first table entry. An empty table falls back
        /// to a cost of 0.
        /// </summary>
        public CostVO GetRuneUnequipCost(int runeStars)
        {
            if (runeUnequipCosts == null)
            {
                runeUnequipCosts = ExternalDependenciesRegistry.Get<IRuneUnequipCostsConfigurationProvider>().GetRuneUnequipCostsConfigurations();
            }

            // Returns the first entry whose Stars matches, so for duplicate star rows the earlier
            // row wins.
            for (var i = 0; i < runeUnequipCosts.Length; i++)
            {
                if (runeUnequipCosts[i].Stars == runeStars)
                {
                    var cost = new CostVO
                    {
                        Currency = new CurrencyVO
                        {
                            SoftCurrencyAmount = runeUnequipCosts[i].Cost
                        }
                    };

                    return cost;
                }
            }

            Log.Error(LogCategory.EconomyBehavior, "No rune unequip costs for stars == " + runeStars + " available");
            return new CostVO
            {
                Currency = new CurrencyVO
                {
                    SoftCurrencyAmount = runeUnequipCosts.Length > 0 ? runeUnequipCosts[0].Cost : 0 // Fallback return first entry instead of throwing exceptions
                }
            };
        }

        #endregion Unequip

        #region Sell

        /// <summary>
        /// Sells for a set-based part plus a status part that always uses the base value of set 1:
        /// price = base(set) × position × grade + base(set 1) × position × grade × status,
        /// truncated to int. Example: base(set) 100, base(set 1) 50, position 1.5, grade 2, status
        /// 0.8 gives 300 + 120 = 420 soft currency.
        /// </summary>
        public CostVO GetRuneSellCost(RuneVO rune)
        {
            if (runeSellCostsSet == null)
            {
                runeSellCostsSet = ExternalDependenciesRegistry.Get<IRuneSellCostsSetConfigurationProvider>().GetRuneSellCostsSetConfigurations();
            }

            if (runeSellCostsPositionFactor == null)
            {
                runeSellCostsPositionFactor = ExternalDependenciesRegistry.Get<IRuneSellCostsPositionFactorConfigurationProvider>().GetRuneSellCostsPositionFactorConfigurations();
            }

            if (runeSellCostsStarGradeFactor == null)
            {
                runeSellCostsStarGradeFactor = ExternalDependenciesRegistry.Get<IRuneSellCostsStarGradeFactorConfigurationProvider>().GetRuneSellCostsStarGradeFactorConfigurations();
            }

            if (runeSellCostsStatusFactor == null)
            {
                runeSellCostsStatusFactor = ExternalDependenciesRegistry.Get<IRuneSellCostsStatusFactorConfigurationProvider>().GetRuneSellCostsStatusFactorConfigurations();
            }

            // -1 marks "not found" for each lookup so the checks after each loop can log the
            // missing entry.
            float baseValueSet = -1;
            float baseValueSet1 = -1;
            float factorPosition = -1;
            float factorStatus = -1;
            float factorGrade = -1;

            for (var i = 0; i < runeSellCostsSet.Length; i++)
            {
                if (runeSellCostsSet[i].RuneSetId == rune.SetId)
                {
                    baseValueSet = runeSellCostsSet[i].BaseValue;
                    break;
                }
            }

            if (baseValueSet == -1)
            {
                Log.Error(LogCategory.EconomyBehavior, "No base set value for setID == " + rune.SetId.ToString() + " available");
            }

            // A second scan of the same set table, always for RuneSetId 1, which feeds the status
            // term of the formula.
            for (var i = 0; i < runeSellCostsSet.Length; i++)
            {
                if (runeSellCostsSet[i].RuneSetId == 1)
                {
                    baseValueSet1 = runeSellCostsSet[i].BaseValue;
                    break;
                }
            }

            if (baseValueSet1 == -1)
            {
                Log.Error(LogCategory.EconomyBehavior, "No base value for setID == " + rune.SetId.ToString() + " available");
            }

            // The position factor is matched against the rune's Type.
            for (var i = 0; i < runeSellCostsPositionFactor.Length; i++)
            {
                if (runeSellCostsPositionFactor[i].RuneTypeId == rune.Type)
                {
                    factorPosition = runeSellCostsPositionFactor[i].Factor;
                    break;
                }
            }

            if (factorPosition == -1)
            {
                Log.Error(LogCategory.EconomyBehavior, "No position factor for type == " + rune.Type.ToString() + " available");
            }

            for (var i = 0; i < runeSellCostsStarGradeFactor.Length; i++)
            {
                if (runeSellCostsStarGradeFactor[i].Stars == rune.Stars)
                {
                    factorGrade = runeSellCostsStarGradeFactor[i].Factor;
                    break;
                }
            }

            if (factorGrade == -1)
            {
                Log.Error(LogCategory.EconomyBehavior, "No grade factor for stars == " + rune.Stars.ToString() + " available");
            }

            RuneSellCostsStatusFactorVO statusFactorVO = null;
            // The status table is keyed by the number of secondary effects, so a rune with 2
            // secondary effects uses the row whose StatusId is 2.
            var runeSecondaryEffectCount = rune.SecondaryEffects.Count;
            // More than 4 effects is only logged; the lookup below still runs with the real count.
            if ( runeSecondaryEffectCount > 4 )
            {
                Log.Error( LogCategory.EconomyBehavior, "rune has more than 4 secondary effects" );
            }

            for ( var i = 0; i < runeSellCostsStatusFactor.Length; i++ )
            {
                if ( runeSellCostsStatusFactor[i].StatusId == runeSecondaryEffectCount )
                {
                    statusFactorVO = runeSellCostsStatusFactor[i];
                    break;
                }
            }

            if ( statusFactorVO == null )
            {
                Log.Error( LogCategory.EconomyBehavior, "No status factor for status == " + runeSecondaryEffectCount + " available" );
            }
            else if (rune.InnateEffect == null)
            {
                factorStatus = statusFactorVO.NotInnateFactor;
            } else
            {
                factorStatus = statusFactorVO.InnateFactor;
            }


            float price = baseValueSet * factorPosition * factorGrade;
            price = price + (baseValueSet1 * factorPosition * factorGrade * factorStatus);

            var cost = new CostVO
            {
                Currency = new CurrencyVO
                {
                    SoftCurrencyAmount = (int)price
                }
            };

            return cost;
        }


        #endregion Sell

        #region Power up

        /// <summary>
        /// Queries the given table with the rune's stars and its next level. Example: a 3-star rune
        /// at Level 2 is looked up as (3, 3). On a miss it logs and returns whatever TryGetValue
        /// left in cost.
        /// </summary>
        private int GetRunePowerUpCost(RuneVO runeToPowerup, ILookUpTable<int, int, int> runeUpgradeCost)
        {
            var upgradedLevel = runeToPowerup.Level + 1;            // Lvl0 is lvl1 -> +1

            int cost = 0;
            if (!runeUpgradeCost.TryGetValue(runeToPowerup.Stars, upgradedLevel, out cost))
            {
                Log.Error(LogCategory.EconomyBehavior, "No upgrade cost for stars == " + runeToPowerup.Stars + " and level == " + upgradedLevel + " available");
            }

            return cost;
        }

        /// <summary>
        /// Reports whether the soft-currency table has an entry for (stars, Level + 1); the
        /// hard-currency table is not consulted here.
        /// </summary>
        public bool CanRuneBePoweredUp(RuneVO runeToPowerup)
        {
            if (runeUpgradeConfiguration == null)
            {
                runeUpgradeConfiguration = ExternalDependenciesRegistry.Get<IRuneUpgradeConfigurationProvider>().GetRuneUpgradeConfiguration();
            }

           
            var upgradedLevel = runeToPowerup.Level + 1;
            
            return runeUpgradeConfiguration.RuneUpgradeSCCost.ContainsValue(runeToPowerup.Stars, upgradedLevel);
        }

        /// <summary>
        /// Soft-currency price of raising the rune one level, read from RuneUpgradeSCCost through
        /// the private helper.
        /// </summary>
        public CostVO GetRunePowerUpCost(RuneVO runeToPowerup)
        {
            if (runeUpgradeConfiguration == null)
            {
                runeUpgradeConfiguration = ExternalDependenciesRegistry.Get<IRuneUpgradeConfigurationProvider>().GetRuneUpgradeConfiguration();
            }

            var cost = GetRunePowerUpCost(runeToPowerup, runeUpgradeConfiguration.RuneUpgradeSCCost);
            var costVo = new CostVO
            {
                Currency = new CurrencyVO
                {
                    SoftCurrencyAmount = cost
                }
            };

            return costVo;
        }

        /// <summary>
        /// Same lookup as the soft-currency version but against RuneUpgradeHCCost, returned as
        /// HardCurrencyAmount.
        /// </summary>
        public CostVO GetRunePowerUpCostForGuaranteedChance(RuneVO runeToPowerup)
        {
            if (runeUpgradeConfiguration == null)
            {
                runeUpgradeConfiguration = ExternalDependenciesRegistry.Get<IRuneUpgradeConfigurationProvider>().GetRuneUpgradeConfiguration();
            }

            var cost = GetRunePowerUpCost(runeToPowerup, runeUpgradeConfiguration.RuneUpgradeHCCost);
            var costVo = new CostVO
            {
                Currency = new CurrencyVO
                {
                    HardCurrencyAmount = cost
                }
            };

            return costVo;
        }

        /// <summary>
        /// Returns the first config whose Id matches, or null when none does, so callers must
        /// handle null.
        /// </summary>
        public RuneDropConfigVO GetRuneDropConfigForId(int id)
        {
            if (runeDropConfigs == null)
            {
                runeDropConfigs = ExternalDependenciesRegistry.Get<IRuneDropConfigConfigurationProvider>().GetRuneDropConfigConfigurations();
            }

            for (int i = 0; i < runeDropConfigs.Length; ++i)
            {
                if (runeDropConfigs[i].Id == id)
                {                   
                    return runeDropConfigs[i];
                }
            }

            return null;
        }

        #endregion Power up

        #endregion Methods
    }
}
