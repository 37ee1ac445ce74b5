/*
 * Wraps one league configuration, exposing its league and required points and resolving the weekly
 * reward once, in the constructor. IsPlayerLeague asks the leaderboard service on every read and
 * matches the player's league against this one. When the player has no league rank, the player's
 * league is None. CompareTo orders entities by the League enum's underlying values, ascending, so
 * sorting a list puts lower leagues first.
 */
using System;
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs
{
    public class PvPLeagueEntity : IComparable<PvPLeagueEntity>
    {
        public PvPLeagues League
        {
            get { return Configuration.League; }
        }

        public int RequiredPoints
        {
            get { return Configuration.RequiredPoints; }
        }

        public RewardConfigurationVO WeeklyReward { get; private set; }

        public bool IsPlayerLeague
        {
            get
            {
                PvPLeaderboardService pvpLeaderboardService = ServiceRegistry.Get<PvPLeaderboardService>();

                PvPLeagues playerLeague = pvpLeaderboardService.GetPlayerLeague();
                return (playerLeague == Configuration.League);
            }
        }

        internal PvPLeagueConfigurationVO Configuration { get; private set; }

        public PvPLeagueEntity(PvPLeagueConfigurationVO configuration)
        {
            Configuration = configuration;
            WeeklyReward = ServiceRegistry.Get<RewardConfigurationService>().GetRewardById(Configuration.WeeklyRewardId);
        }

        public int CompareTo(PvPLeagueEntity other)
        {
            // other is dereferenced directly, so comparing against null throws.
            return this.League.CompareTo(other.League);
        }
    }
}
