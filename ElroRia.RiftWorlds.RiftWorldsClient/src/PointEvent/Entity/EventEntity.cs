/*
 * Read-side entities handed out by EventService: an event with its config-derived texts, rules and
 * conditions, and reward entries that carry a required progress or a rank range. Setters are
 * internal, so values are filled only from inside this assembly.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Entity
{
    public class EventRewardEntity
    {
        public int RequiredProgress { get; internal set; }
        public EventRewardStatuses Status { get; internal set; }
        public ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api.IRewardEntitiesContainer Reward { get; internal set; }
    }

    public class RankingEventRewardEntity : EventRewardEntity
    {
        public int MinRank { get; internal set; }
        /// <summary>
        /// Filled from the configuration's MinimalRank and MaximalRank; EventVO uses the pair to
        /// decide the status.
        /// </summary>
        public int MaxRank { get; internal set; }   
    }

    public class EventEntity
    {
        public int Id { get; private set; }
        public int ConfigId { get; internal set; }
        public GameEventTypes Type { get; private set; }
        public EventStatuses Status { get; private set; }
        /// <summary>
        /// Stays 0 unless the constructor receives a value.
        /// </summary>
        public float SecondTillEnd { get; private set; }
        public int CurrentProgress { get; internal set; }
        public string TitleLocaKey { get; internal set; }
        public string DescriptionLocaKey { get; internal set; }
        public IReadyOnlyList<string> Rules { get; internal set; }
        public IReadyOnlyList<EventConditionVO> Conditions { get; internal set; }
        
        /// <summary>
        /// Config-derived members such as ConfigId, TitleLocaKey, Rules and Conditions are not set
        /// here; EventService assigns them in an object initializer.
        /// </summary>
        public EventEntity(int id, GameEventTypes type, EventStatuses status, int currentProgress, float secondsTillEnd = 0f)
        {
            Id = id;
            Type = type;
            Status = status;
            CurrentProgress = currentProgress;
            SecondTillEnd = secondsTillEnd;
        }
    }

    public class ProgressEventRewardEntity : EventRewardEntity
    {
      
    }
}
