/*
 * One leaderboard row copied from an EventRankDetailProto. Its setters are internal, so code
 * outside the assembly can only read it, and it can be used wherever ILeaderboardItem is expected.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.General.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.VOs
{
    public class EventRankVO : ProtobasedVO<EventRankDetailProto>, ILeaderboardItem
    {
        public int Rank { get; internal set; }
        public long PlayerId { get; internal set; }
        public string Name { get; internal set; }
        public int Amount { get; internal set; }
        public int LeaderHeroConfigId { get; internal set; }

        internal override void UpdateWithProto(EventRankDetailProto proto)
        {
            Rank = proto.Rank;
            PlayerId = proto.PlayerId;
            Name = proto.Name;
            // Amount is filled from the message's Point field. EventVO compares it against
            // required progress in GetProgressRewardStatus.
            Amount = proto.Point;
            LeaderHeroConfigId = proto.LeaderHeroConfigId;
        }
    }
}
