/*
 * Routes leaderboard queries to one of three models in the model registry, chosen by type: league,
 * global or daily. The getters for ranks, the player's record and the player's rank all go through
 * GetLeaderboardModel. For any other type that method logs a warning and returns null, so those
 * getters then throw a NullReferenceException. GetPlayerLeague reads the league board and
 * GetPlayerRank reads the daily board. They fall back to PvPLeagues.None and -1 when the player
 * has no rank there. SetLeaderboardModelsOutdated sets the outdated flag on all three models.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service
{
    public class PvPLeaderboardService : BaseService
    {
        public IEnumerable<PvPRankVO> GetLeaderboardRanks(PvPLeaderBoardType type)
        {
            return GetLeaderboardModel(type).Ranks;
        }

        public PvPRecordVO GetCurrentPlayerRecord(PvPLeaderBoardType type)
        {
            return GetLeaderboardModel(type).CurrentPlayerRecord;
        }

        public PvPRankVO GetCurrentPlayerRank(PvPLeaderBoardType type)
        {
            return GetLeaderboardModel(type).CurrentPlayerRank;
        }

        public ALeaderboardModel GetLeaderboardModel(PvPLeaderBoardType type)
        {
            ALeaderboardModel leaderboardModel = null;

            // Each case fetches a different concrete model, but all of them are returned through
            // the shared ALeaderboardModel base type.
            switch (type)
            {
                case PvPLeaderBoardType.League:
                    leaderboardModel = ModelRegistry.Get<PvPLeagueLeaderboardModel>();
                    break;
                case PvPLeaderBoardType.Global:
                    leaderboardModel = ModelRegistry.Get<PvPGlobalLeaderboardModel>();
                    break;
                case PvPLeaderBoardType.Daily:
                    leaderboardModel = ModelRegistry.Get<PvPDailyLeaderboardModel>();
                    break;
                default:
                    Log.Warning(LogCategory.General, LogFilter.ConfigError, "Leaderboard type is not supported!");
                    break;
            }

            return leaderboardModel;
        }

        public PvPLeagues GetPlayerLeague()
        {
            var playerRank = ServiceRegistry.Get<PvPLeaderboardService>().GetCurrentPlayerRank(PvPLeaderBoardType.League);

            if (playerRank != null)
                return playerRank.League;

            return PvPLeagues.None;
        }

        public int GetPlayerRank()
        {
            // Reads the Daily board, not the League board, so this rank is the player's daily
            // position.
            var playerRank = ServiceRegistry.Get<PvPLeaderboardService>().GetCurrentPlayerRank(PvPLeaderBoardType.Daily);

            if (playerRank != null)
                return playerRank.Rank;

            // A return of -1 means no daily rank is known. PvPDailyRewardEntity.IsRankInRange then
            // fails for any range whose minimum is 0 or more.
            return -1;
        }

        internal void SetLeaderboardModelsOutdated()
        {
            // One variable is reused for all three models. Each assignment sets the flag through
            // the ALeaderboardModel base.
            ALeaderboardModel model = ModelRegistry.Get<PvPLeagueLeaderboardModel>();
            model.IsOutdated = true;

            model = ModelRegistry.Get<PvPGlobalLeaderboardModel>();
            model.IsOutdated = true;

            model = ModelRegistry.Get<PvPDailyLeaderboardModel>();
            model.IsOutdated = true;
        }
    }
}
