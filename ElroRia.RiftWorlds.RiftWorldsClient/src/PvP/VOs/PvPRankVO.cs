/*
 * One leaderboard entry, holding rank, player id, name, league, score and leader hero config id.
 * It is built either from a server rank proto or by copying another entry.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs
{
    public class PvPRankVO : ILeaderboardItem
    {
        public int Rank { get; set; }

        public long PlayerId { get; set; }
        public string Name { get; set; }

        public PvPLeagues League { get; set; }
        public int Amount { get; set; }

        public int LeaderHeroConfigId { get; set; }

        public static PvPRankVO CreateWithProto(PvPRankProto proto)
        {
            return new PvPRankVO
            {
                Rank = proto.Rank,
                PlayerId = proto.PlayerId,
                Name = proto.Name,
                League = proto.League,
                Amount = proto.Score,
                LeaderHeroConfigId = proto.LeaderHeroConfigId
            };
        }

        /// <summary>
        /// A field-by-field copy, so later changes to the copy's properties leave the source entry
        /// unchanged.
        /// </summary>
        public static PvPRankVO CreateWithPvPRankVO(PvPRankVO sourceRank)
        {
            return new PvPRankVO
            {
                Rank = sourceRank.Rank,
                PlayerId = sourceRank.PlayerId,
                Name = sourceRank.Name,
                League = sourceRank.League,
                Amount = sourceRank.Amount,
                LeaderHeroConfigId = sourceRank.LeaderHeroConfigId
            };
        }
    }
}
