/*
 * Gives the PvP balancing: one general configuration, one configuration per league keyed by
 * league, and daily highscore rewards in a lookup table keyed by an integer.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.VOs;
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.Services.External.api
{
    public interface IPvPConfigurationProvider
    {
        PvPConfigurationVO GetPvPConfiguration();

        IReadOnlyDictionary<PvPLeagues, PvPLeagueConfigurationVO> GetLeagueConfigurations();

        IReadOnlyDomainLookUpTable<int, DailyHighscoreRewardConfigurationVO> GetDailyRewards();
    }
}
