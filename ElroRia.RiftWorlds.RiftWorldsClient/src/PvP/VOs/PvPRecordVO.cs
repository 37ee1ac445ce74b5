/*
 * Holds the player's PvP record: highest rank, win count, current win streak and highest win
 * streak. CreateWithProto builds one from the server's record proto.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs
{
    public class PvPRecordVO
    {
        public int HighestRank { get; set; }
        public int WinCount { get; set; }
        public int WinStreak { get; set; }
        public int HighestStreak { get; set; }

        /// <summary>
        /// Copies each of the four proto fields one to one, with no conversion.
        /// </summary>
        public static PvPRecordVO CreateWithProto(PvPRecordProto proto)
        {
            return new PvPRecordVO
            {
                HighestRank = proto.HighestRank,
                WinCount = proto.WinCount,
                WinStreak = proto.WinStreak,
                HighestStreak = proto.HighestStreak
            };
        }
    }
}
