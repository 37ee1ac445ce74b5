using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.Services
{
    using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;

    /// <summary>
    /// The service class providing methods for retrieving balancing particular to the "PvP-Battle" system.
    /// </summary>
    public class PvPConfigurationService : BaseService
    {
        /// <summary>
        /// Holds all configured <see cref="PvPLeagueConfigurationVO"/>
        /// </summary>
        private IReadOnlyDictionary<PvPLeagues, PvPLeagueConfigurationVO> leagueConfigurations => ExternalDependenciesRegistry.Get<IPvPConfigurationProvider>().GetLeagueConfigurations();
        
        /// <summary>
        /// Holds all configured <see cref="DailyHighscoreRewardConfigurationVO"/>.
        /// </summary>
        private IReadOnlyDomainLookUpTable<int, DailyHighscoreRewardConfigurationVO> dailyRewards => ExternalDependenciesRegistry.Get<IPvPConfigurationProvider>().GetDailyRewards();
        
        /// <summary>
        /// Holds the configuration of the <see cref="PvPConfigurationVO"/>
        /// </summary>
        private PvPConfigurationVO pvpConfiguration => ExternalDependenciesRegistry.Get<IPvPConfigurationProvider>().GetPvPConfiguration();

        /// <summary>
        /// Get an immutable collection of all configured league configurations. 
        /// </summary>
        public IReadyOnlyList<PvPLeagueConfigurationVO> GetLeagueConfigurations()
        {
            // The property fetches from the provider on every access, so the dictionary is read
            // once here to keep the count and the contents consistent.
            IReadOnlyDictionary<PvPLeagues, PvPLeagueConfigurationVO> dict = leagueConfigurations;
            IEnumerator<KeyValuePair<PvPLeagues, PvPLeagueConfigurationVO>> dictIter = dict.GetCachedEnumerator();
            // The array is sized from the count up front, so the enumerator must yield exactly
            // that many entries.
            PvPLeagueConfigurationVO[] collection = new PvPLeagueConfigurationVO[dict.Count];
            int index = 0;
            while (dictIter.MoveNext())
            {
                collection[index] = dictIter.Current.Value;
                ++index;
            }

            // The order follows the dictionary's enumeration, not league rank.
            return collection.AsReadOnly();
        }

        /// <summary>
        /// Retrieves the league configuration of the given league from the configured provider.
        /// </summary>
        /// <param name="league">The league to retrieve the configuration from.</param>
        public PvPLeagueConfigurationVO GetPvPLeagueConfiguration(PvPLeagues league)
        {
            // A missing league is logged and not treated as fatal; the caller gets a default
            // configuration that only has its League set.
            if (!leagueConfigurations.TryGetValue(league, out PvPLeagueConfigurationVO configuration))
            {
                Log.Warning(LogCategory.Services, 1,
                    $"[PvPLeagueRewardsConfigurationService] No configuration found for league '{league}'!");
                configuration = new PvPLeagueConfigurationVO {League = league};
            }

            return configuration;
        }

        /// <summary>
        /// Returns the list of daily rewards for achieving certain ranks.
        /// </summary>
        public IReadyOnlyList<DailyHighscoreRewardConfigurationVO> GetDailyRewards()
        {
            return dailyRewards.GetEntries();
        }
        
        /// <summary>
        /// Returns the hard currency amount that has to be paid when starting a battle.
        /// </summary>
        public int GetHardCurrencyBattleCost()
        {
            return pvpConfiguration.HardCurrencyBattleCost;
        }

        /// <summary>
        /// Returns the daily reward for achieving the given rank.
        /// If no reward is configured for the given rank, null is returned.
        /// </summary>
        public DailyHighscoreRewardConfigurationVO GetDailyReward(int playerRank)
        {
            // Lookup is by rank; ranks without a configured reward yield null, so callers must
            // check for it.
            return dailyRewards.GetValue(playerRank);
        }
    }
}
