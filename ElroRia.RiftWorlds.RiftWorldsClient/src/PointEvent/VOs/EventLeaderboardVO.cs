/*
 * Leaderboard of one event, built from an EventLeaderBoardProto: the player's own rank entry plus
 * the rank list in message order. UpdateWithProto rebuilds both from a message. UpdatePlayerName
 * and UpdatePlayersRank patch the player's own entry and also the first list entry with the same
 * PlayerId, because those are separate objects.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.General.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.VOs
{
    public class EventLeaderboardVO : ProtobasedVO<EventLeaderBoardProto>
    {
        private EventRankVO myRank;
        private List<EventRankVO> ranks;
 
        public EventRankVO MyRank
        {
            get { return myRank;}
        }
        /// <summary>
        /// Returns the internal list itself. UpdateWithProto clears and refills this same list, so
        /// a reference a caller holds sees the new contents. MyRank, in contrast, is replaced by a
        /// new object, and an older reference keeps the previous values.
        /// </summary>
        public IList<EventRankVO> Ranks
        {
            get { return ranks; }
        }

        public EventLeaderboardVO()
        {
            myRank = new EventRankVO();
            ranks = new List<EventRankVO>();
        }

        internal void UpdatePlayerName(string newName)
        {
            myRank.Name = newName;
            // Matching uses the PlayerId already on myRank. For example, myRank id 42 renames the
            // first entry with id 42 and stops. If no entry matches, only myRank changes.
            for (int i = 0; i < ranks.Count; i++)
            {
                if (ranks[i].PlayerId == myRank.PlayerId)
                {
                    ranks[i].Name = newName;
                    break;
                }
            }
        }

        internal void UpdatePlayersRank(EventRankDetailProto playersRank)
        {
            // myRank is updated first, so the loop below compares against the incoming PlayerId.
            myRank.UpdateWithProto(playersRank);

            for (int i = 0; i < ranks.Count; i++)
            {
                if (ranks[i].PlayerId == myRank.PlayerId)
                {
                    ranks[i].UpdateWithProto(playersRank);
                    break;
                }
            }
        }

        internal override void UpdateWithProto(EventLeaderBoardProto proto)
        {
            // A new EventRankVO replaces myRank here, whereas UpdatePlayersRank updates it in
            // place.
            myRank = ProtobasedVO<EventRankDetailProto>.CreateWithProto<EventRankVO>(proto.MyRank);

            ranks.Clear();
            for (int i = 0; i < proto.Ranks.Count; i++)
            {
                var rank = ProtobasedVO<EventRankDetailProto>.CreateWithProto<EventRankVO>(proto.Ranks[i]);
                ranks.Add(rank);
            }
        }
    }
}
