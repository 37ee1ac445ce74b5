/*
 * Holds the client-side copy of one PvP leaderboard and tracks whether that copy is still fresh.
 * The copy covers the ranks, the current player's rank and record, and whether a reward can be
 * collected. Setting IsOutdated to false stamps an expiration 30 seconds ahead and starts a
 * recurring timed action that dispatches TimestampValidationSignal with the model as an
 * IExpirable. OnExpired, the IExpirable callback, sets IsOutdated back to true, which removes that
 * action. A new model starts outdated with an empty rank list, so no timed action runs until the
 * board is first marked fresh.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Validation;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;
using System;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model
{
    public abstract class ALeaderboardModel : BaseModel, IExpirable
    {
        #region Public Properties

        public PvPLeaderBoardType Type { get; private set; }

        public IEnumerable<PvPRankVO> Ranks { get; private set; }

        public bool CanCollectReward { get; internal set; }

        public PvPRecordVO CurrentPlayerRecord { get; private set; }

        public PvPRankVO CurrentPlayerRank { get; private set; }

        private bool isOutdated;
        private long defaultExpirationInterval = 30; //sec!
        /// <summary>
        /// Interval given to the recurring action, so validation is dispatched once per this
        /// interval while the board is fresh.
        /// </summary>
        private float maintainInterval = 1f;

        private RecurrentSystemTimedAction maintainAction;
        #endregion

        #region API

        public bool IsOutdated
        {
            get
            {
                return isOutdated;

            }
            internal set
            {
                isOutdated = value;
                if (isOutdated)
                {
                    // When the board goes outdated, the action is taken out of the service but the
                    // reference is kept; it is removed again and replaced on the next refresh.
                    if (maintainAction != null)
                    {
                        TimedActionService timedActionService =
                            ServiceRegistry.Get<TimedActionService>();
                        timedActionService.Remove(maintainAction);
                    }
                }
                else
                {
                    // Example: if now is 1000, ExpirationTimestamp becomes 1030, and each later
                    // refresh pushes the deadline forward again.
                    long now = DateTimeHelper.ToUnixTime(System.DateTime.UtcNow);
                    ExpirationTimestamp = now + defaultExpirationInterval;

                    // Each time the board is marked fresh, any pending recurring action is removed
                    // and a new one is created to replace the stored reference.
                    if (maintainAction != null)
                    {
                        ServiceRegistry.Get<TimedActionService>().Remove(maintainAction);
                    }
                    maintainAction = TimedActionHelper.RecurrentSystemAction(MaintainStateInternal,
                                                                             0f, maintainInterval);
                }
            }
        }

        public long ExpirationTimestamp { get; internal set; }

        public bool IsValid()
        {
            // Validity here means only that the board is not outdated; ExpirationTimestamp is not
            // consulted.
            return !IsOutdated;
        }

        public void OnExpired()
        {
            IsOutdated = true;
        }

        private void MaintainStateInternal()
        {
            SignalRegistry<IExpirable>.Get<TimestampValidationSignal>().Dispatch(this);
        }

        protected ALeaderboardModel(PvPLeaderBoardType type) : base()
        {
            Type = type;
            IsOutdated = true;
            CurrentPlayerRecord = null;
            Ranks = new List<PvPRankVO>();
            CanCollectReward = false;
        }

        internal void UpdateRanks(IList<PvPRankProto> ranksProto)
        {
            // Builds a new list and swaps it in whole. An empty proto list leaves Ranks empty, and
            // anyone holding the old sequence keeps the previous ranks.
            List<PvPRankVO> ranks = new List<PvPRankVO>();
            for (int i = 0; i < ranksProto.Count; ++i)
            {
                var rankVO = PvPRankVO.CreateWithProto(ranksProto[i]);
                ranks.Add(rankVO);
            }
            Ranks = ranks;
        }

        internal void UpdateCurrentPlayerRank(PvPRankProto rankProto)
        {
            CurrentPlayerRank = PvPRankVO.CreateWithProto(rankProto);
        }

        internal void UpdateCurrentPlayerRecord(PvPRecordProto recordProto)
        {
            CurrentPlayerRecord = PvPRecordVO.CreateWithProto(recordProto);
        }

        #endregion
    }
}
