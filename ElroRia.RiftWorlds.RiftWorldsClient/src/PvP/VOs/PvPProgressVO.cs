/*
 * Groups the player's PvP progress: record, current rank, a world entity, an int season expiry
 * timestamp, and whether a league reward can be collected. Setters are internal.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs
{
    public class PvPProgressVO
    {
        public PvPRecordVO Record { get; internal set; }
        public PvPRankVO Rank { get; internal set; }
        public IWorldEntity World { get; internal set; }
        public int SeasonExprirationTimestamp { get; internal set; }
        public bool CanCollectLeagueReward { get; internal set; }
    }
}
