/*
 * Builds the read-side entities for events by combining the runtime EventVO data from the type's
 * model with the static configuration from the matching configuration service and rewards from
 * RewardConfigurationService. Each public method starts by resolving the model and the
 * configuration service from the event type, then looks up the event by id. Unknown ids get a
 * default EventVO from the model, so lookups never return null there. Reward lists follow the
 * order of the configuration's reward lists, and each status is decided by the EventVO.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Entity;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Model;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Service
{
    public class EventService : BaseService
    {
        /// <summary>
        /// Only GameEventTypes.PointEvent maps to a model; any other type returns null, and the
        /// public methods below use the result without a check.
        /// </summary>
        internal EventModel GetEventModel(GameEventTypes eventType)
        {
            EventModel eventModel = null;

            switch (eventType)
            {
                case GameEventTypes.PointEvent:
                    eventModel = ModelRegistry.Get<PointEventModel>();
                    break;
            }

            return eventModel;
        }

        /// <summary>
        /// Same mapping as GetEventModel: only PointEvent resolves, any other type yields null.
        /// </summary>
        internal EventConfigurationService GetEventConfigurationService(GameEventTypes eventType)
        {
            EventConfigurationService service = null;

            switch (eventType)
            {
                case GameEventTypes.PointEvent:
                    service = ServiceRegistry.Get<PointEventConfigurationService>();
                    break;
            }

            return service;
        }

        public int GetEventsCount(GameEventTypes type)
        {
            EventModel eventModel = GetEventModel(type);

            return eventModel.Events.Count;
        }

        /// <summary>
        /// One entity per cached event, in the dictionary's enumeration order; an empty model gives
        /// an empty list.
        /// </summary>
        public IList<EventEntity> GetEvents(GameEventTypes eventType)
        {
            EventModel eventModel = GetEventModel(eventType);

            List<EventEntity> entities = new List<EventEntity>();

            foreach (var eventVoPair in eventModel.Events)
            {
                EventEntity eventEntity = CreateEventEntity(eventVoPair.Value);

                entities.Add(eventEntity);
            }

            return entities;
        }

        /// <summary>
        /// For an unknown id the model supplies a default EventVO, and that VO is still turned into
        /// an entity.
        /// </summary>
        public EventEntity GetEvent(GameEventTypes eventType, int eventId)
        {
            EventModel eventModel = GetEventModel(eventType);
            EventVO eventVo = eventModel.GetEvent(eventId);

            return CreateEventEntity(eventVo);
        }

        /// <summary>
        /// The configuration service is chosen by the VO's own EventType, not by a caller argument.
        /// CurrentProgress is taken from CurrentRank.Amount. Titles, rules and conditions all come
        /// from the configuration entry with the VO's ConfigId.
        /// </summary>
        private EventEntity CreateEventEntity(EventVO eventInfo)
        {
            EventConfigurationService eventConfigurationService = GetEventConfigurationService(eventInfo.EventType);
            EventConfigurationVO config = eventConfigurationService.GetEventConfiguration(eventInfo.ConfigId);

            return new EventEntity(
                id: eventInfo.Id,
                type: eventInfo.EventType,
                status: eventInfo.EventStatus,
                currentProgress: eventInfo.CurrentRank.Amount,
                secondsTillEnd: eventInfo.SecondsUntilEnd)
            {
                ConfigId = eventInfo.ConfigId,
                TitleLocaKey = config.EventTitle,
                DescriptionLocaKey = config.EventDescription,
                Rules = config.Rules.ToReadOnly(),
                Conditions = eventConfigurationService.GetEventConditions(eventInfo.ConfigId)
            };
        }

        public EventLeaderboardVO GetLeaderboardInfo(GameEventTypes eventType, int eventId)
        {
            EventModel eventModel = GetEventModel(eventType);
            EventVO eventVo = eventModel.GetEvent(eventId);

            return eventVo.Leaderboard;
        }

        /// <summary>
        /// Walks ProgressRewards in list order and returns the gap to the first threshold above the
        /// current amount. Example: thresholds 100, 250, 500 and amount 180 give 250 - 180 = 70. If
        /// the amount reaches every threshold, or the list is empty, the result is -1. The first
        /// match is taken by list position, not by the smallest threshold.
        /// </summary>
        public int GetPointsToNextProgressReward(GameEventTypes eventType, int eventId)
        {
            EventModel eventModel = GetEventModel(eventType);
            EventVO eventVo = eventModel.GetEvent(eventId);

            EventConfigurationService eventConfigurationService = GetEventConfigurationService(eventType);
            EventConfigurationVO eventConfigurationVo =
                eventConfigurationService.GetEventConfiguration(eventVo.ConfigId);
            for(int i = 0; i<eventConfigurationVo.ProgressRewards.Count; i++)
            {
                if (eventConfigurationVo.ProgressRewards[i].RequiredProgress > eventVo.CurrentRank.Amount)
                {
                    return eventConfigurationVo.ProgressRewards[i].RequiredProgress-eventVo.CurrentRank.Amount;
                }
            }
            return -1;
        }

        /// <summary>
        /// One entity per configured progress reward, in configuration order. The reward container
        /// is looked up by RewardId, and the status comes from the EventVO for that required
        /// progress.
        /// </summary>
        public IList<ProgressEventRewardEntity> GetProgressRewards(GameEventTypes eventType, int eventId)
        {
            EventModel eventModel = GetEventModel(eventType);
            EventVO eventVo = eventModel.GetEvent(eventId);

            EventConfigurationService eventConfigurationService = GetEventConfigurationService(eventType);
            EventConfigurationVO eventConfigurationVo =
                eventConfigurationService.GetEventConfiguration(eventVo.ConfigId);
            RewardConfigurationService rewardConfigurationService =
                ServiceRegistry.Get<RewardConfigurationService>();

            List<ProgressEventRewardEntity> entities = new List<ProgressEventRewardEntity>();
            for (int i = 0; i < eventConfigurationVo.ProgressRewards.Count; i++)
            {
                ProgressEventRewardEntity rewardEntity = new ProgressEventRewardEntity();
                IRewardEntitiesContainer rewardEntitiesContainer =
                    rewardConfigurationService
                        .GetRewardById(eventConfigurationVo.ProgressRewards[i].RewardId);
                int requiredProgress = eventConfigurationVo.ProgressRewards[i].RequiredProgress;
                rewardEntity.RequiredProgress = requiredProgress;
                rewardEntity.Reward = rewardEntitiesContainer;
                rewardEntity.Status = eventVo.GetProgressRewardStatus(requiredProgress);
                entities.Add(rewardEntity);
            }

            return entities;
        }

        /// <summary>
        /// Mirrors GetProgressRewards for RankingRewards: each entry carries its rank range, and
        /// the EventVO decides the status from MinRank and MaxRank.
        /// </summary>
        public IList<RankingEventRewardEntity> GetRankingRewards(GameEventTypes eventType, int eventId)
        {
            EventModel eventModel = GetEventModel(eventType);
            EventVO eventVo = eventModel.GetEvent(eventId);

            EventConfigurationService eventConfigurationService = GetEventConfigurationService(eventType);
            EventConfigurationVO eventConfigurationVo =
                eventConfigurationService.GetEventConfiguration(eventVo.ConfigId);
            
            RewardConfigurationService rewardConfigurationService =
                ServiceRegistry.Get<RewardConfigurationService>();

            List<RankingEventRewardEntity> entities = new List<RankingEventRewardEntity>();
            for (int i = 0; i < eventConfigurationVo.RankingRewards.Count; i++)
            {
                RankingEventRewardEntity rewardEntity = new RankingEventRewardEntity();
                IRewardEntitiesContainer rewardEntitiesContainer =
                    rewardConfigurationService.GetRewardById(eventConfigurationVo.RankingRewards[i].RewardId);
                rewardEntity.MinRank = eventConfigurationVo.RankingRewards[i].MinimalRank;
                rewardEntity.MaxRank = eventConfigurationVo.RankingRewards[i].MaximalRank;
                rewardEntity.Reward = rewardEntitiesContainer;
                rewardEntity.Status = eventVo.GetRankingRewardStatus(rewardEntity.MinRank, rewardEntity.MaxRank);
                entities.Add(rewardEntity);
            }

            return entities;
        }
        
        /// <summary>
        /// Unknown ids report the status of a default EventVO.
        /// </summary>
        public EventStatuses GetEventStatus(GameEventTypes eventType, int eventId)
        {
            
            EventModel eventModel = GetEventModel(eventType);
            EventVO eventVo = eventModel.GetEvent(eventId);

            return eventVo.EventStatus;
        }
    }
}
