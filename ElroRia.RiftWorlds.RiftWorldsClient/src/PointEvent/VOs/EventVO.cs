/*
 * Client-side state of one game event, built from a GameEventDetailProto: ids, type, leaderboard,
 * running or finished status, and a countdown. When the message carries SecondsUntilEnd,
 * UpdateWithProto turns it into an absolute Unix timestamp and hands it to a TimestampHandler
 * created with OnEventFinished and OnTimerUpdate as callbacks. Those callbacks refresh
 * SecondsUntilEnd or mark the event finished, and each dispatches its signal with the event type
 * and id. Reward checks compare the player's own rank entry against thresholds and answer
 * Unearned, Earned or Received depending on the status.
 */
using System;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.General.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.VOs
{
    public class EventVO : ProtobasedVO<GameEventDetailProto>
    {
        public EventLeaderboardVO Leaderboard { get; private set; }

        internal int Id { get; private set; }
        internal int ConfigId { get; private set; }
        internal GameEventTypes EventType { get; private set; }
        internal EventStatuses EventStatus { get; private set; }
        internal int SecondsUntilEnd { get; private set; }
        internal TimestampHandler TimestampHandler { get; private set; }
        /// <summary>
        /// Reads through to Leaderboard.MyRank on each access, so it follows whichever leaderboard
        /// object UpdateWithProto has installed.
        /// </summary>
        internal EventRankVO CurrentRank { get { return Leaderboard.MyRank; } }

        internal void UpdateCurrentPlayerRank(EventRankDetailProto playersRank)
        {
            Leaderboard.UpdatePlayersRank(playersRank);
        }

        internal void UpdateCurrentPlayerName(string name)
        {
            Leaderboard.UpdatePlayerName(name);
        }

        /// <summary>
        /// Starts with an empty leaderboard so CurrentRank is usable before the first message.
        /// TimestampHandler stays null until a message with SecondsUntilEnd arrives.
        /// </summary>
        public EventVO()
        {
            Leaderboard = new EventLeaderboardVO();
        }

        internal override void UpdateWithProto(GameEventDetailProto proto)
        {
            Id = proto.EventId;
            ConfigId = proto.EventConfigId;
            EventType = proto.Type;
            // The leaderboard is replaced rather than updated, so references to the previous
            // EventLeaderboardVO stop tracking this event.
            Leaderboard = ProtobasedVO<EventLeaderBoardProto>.CreateWithProto<EventLeaderboardVO>(proto.LeaderBoard);
            
            if (proto.SecondsUntilEnd.HasValue)
            {
                SecondsUntilEnd = proto.SecondsUntilEnd.Value;
                // For example, a current Unix time of 1000 plus 3600 seconds gives an expiration
                // of 4600.
                var expirationTimestamp = GetExpirationTimestamp(SecondsUntilEnd);
                UpdateTimestampHandler(expirationTimestamp);
                EventStatus = EventStatuses.Running;
            }
            else
            {
                // No handler exists if the event was never seen running, hence the null check.
                // SecondsUntilEnd keeps its last value in this branch.
                if (TimestampHandler != null)
                {
                    TimestampHandler.Invalidate();
                }
                EventStatus = EventStatuses.Finished;
            }
        }

        internal void Reset()
        {
            // Precondition: a handler exists, which is only the case after UpdateWithProto has
            // received a SecondsUntilEnd value.
            TimestampHandler.Invalidate();
        }

        internal EventRewardStatuses GetProgressRewardStatus (int requiredProgress)
        {
            // For example, an Amount of 80 against 100 is Unearned, while 100 or 120 goes on to
            // the status check.
            if (CurrentRank.Amount < requiredProgress)
            {
                return EventRewardStatuses.Unearned;
            }
            
            return GetEarnedOrReceivedStatus();
        }

        internal EventRewardStatuses GetRankingRewardStatus(int minRequiredRank, int maxRequiredRank)
        {
            // Earned only when maxRequiredRank <= Rank <= minRequiredRank. With min 10 and max 1,
            // rank 5 qualifies and rank 11 does not.
            if(CurrentRank.Rank > minRequiredRank || CurrentRank.Rank < maxRequiredRank)
            {
                return EventRewardStatuses.Unearned;
            }

            return GetEarnedOrReceivedStatus();
        }

        private EventRewardStatuses GetEarnedOrReceivedStatus()
        {
            // Running maps to Earned; any other status, such as Finished, maps to Received.
            return EventStatus == EventStatuses.Running ? EventRewardStatuses.Earned : EventRewardStatuses.Received;
        }

        private void OnEventFinished()
        {
            EventStatus = EventStatuses.Finished;
            
            var signal = SignalRegistry<GameEventTypes, int>.Get<EventFinishedSignal>();
            signal.Dispatch(EventType, Id);
        }

        private void OnTimerUpdate()
        {
            // The cast truncates toward zero, so 59.7 is stored as 59, while the signal below
            // carries the unrounded float.
            SecondsUntilEnd = (int)TimestampHandler.SecondsTillExpire;   

            var signal = SignalRegistry<GameEventTypes, int, float>.Get<EventTimerUpdatedSignal>();
            signal.Dispatch(EventType, Id, TimestampHandler.SecondsTillExpire);
        }

        private long GetExpirationTimestamp(int secondsTillEventEnd)
        {
            var currentStamp = DateTimeHelper.ToUnixTime(DateTime.UtcNow);
            return currentStamp + secondsTillEventEnd;
        }

        private void UpdateTimestampHandler(long expirationTimestamp)
        {
            // Created once with both callbacks. Later running messages only move its expiration
            // through Update, so each EventVO has one handler and one set of callbacks.
            if (TimestampHandler == null)
            {
                TimestampHandler = new TimestampHandler(expirationTimestamp, OnEventFinished, 1f, OnTimerUpdate);
            }
            else
            {
                TimestampHandler.Update(expirationTimestamp);
            }
        }
    }
}
