/*
 * Builds league entities from the league configurations on first use, in configuration order, and
 * caches them in an OrderableList. Callers can get that list with a chosen sort direction, or find
 * a league's index or entity by linear search. The player's league index is found by asking
 * PvPLeaderboardService for the player's league and searching for it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service
{
    public class PvPLeagueService : BaseService
    {
        private PvPConfigurationService configurationService;
        /// <summary>
        /// Null until GetOrCreateLeagues first runs; after that the same instance is reused.
        /// </summary>
        private OrderableList<PvPLeagueEntity> pvpLeagueList;

        public PvPLeagueService(PvPConfigurationService configurationService)
        {
            this.configurationService = configurationService;
        }

        public IList<PvPLeagueEntity> GetLeagues(ListSortDirection sortDirection)
        {
            OrderableList<PvPLeagueEntity> leagues = GetOrCreateLeagues();
            // The cached instance itself is returned, so setting SortDirection here applies to
            // every caller holding that list.
            leagues.SortDirection = sortDirection;
            return leagues;
        }

        /// <summary>
        /// Builds pvpLeagueList if it is not yet cached, then reads it.
        /// </summary>
        public int GetLeagueIndex(PvPLeagues league)
        {
            GetOrCreateLeagues();
            // The index is the league's position in pvpLeagueList.
            for (int i = 0; i < pvpLeagueList.Count; i++)
            {
                if (pvpLeagueList[i].League == league)
                {
                    return i;
                }
            }
            // A league that is not found gives 0, the same as a match on the first entry.
            return 0;
        }

        public PvPLeagueEntity GetLeagueEntity(PvPLeagues league)
        {
            GetOrCreateLeagues();
            for (int i = 0; i < pvpLeagueList.Count; i++)
            {
                if (pvpLeagueList[i].League == league)
                {
                    return pvpLeagueList[i];
                }
            }
            // Unlike GetLeagueIndex, a league that is not found gives null here.
            return null;
        }

        public int GetPlayerLeagueIndex()
        {
            var playerLeague = ServiceRegistry.Get<PvPLeaderboardService>().GetPlayerLeague();
            return GetLeagueIndex(playerLeague);
        }

        private OrderableList<PvPLeagueEntity> GetOrCreateLeagues()
        {
            if (pvpLeagueList == null)
            {
                var configs = configurationService.GetLeagueConfigurations();
                // The list is created with the configuration count as its initial capacity.
                pvpLeagueList = new OrderableList<PvPLeagueEntity>(configs.Count);
                for (int i = 0; i < configs.Count; i++)
                {
                    var pvpLeagueEntity = new PvPLeagueEntity(configs[i]);
                    pvpLeagueList.Add(pvpLeagueEntity);
                }
            }
            return pvpLeagueList;
        }



    }
}
