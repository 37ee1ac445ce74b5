/*
 * Holds the client-side state of the current PvP match: match state, outcome, battle and config
 * ids, the last battle result, two matchmaking flags, and the opponent's player and team ids.
 * PvPService and the enemy spawn service read the opponent ids from here to look up the opponent's
 * name, leader and team.
 */
using System;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model
{
    public class PvPRuntimeModel : BaseModel
    {
        public PvPMatchStates CurrentMatchState { get; internal set; }
        public PvPBattleOutcomes BattleOutcome { get; internal set; }

        public Int64 OnGoingBattleId { get; internal set; }
        public Int32 BattleConfigId { get; internal set; }

        public PvPBattleResultVO BattleResult { get; internal set; }

        public Boolean StartMatchmakingWithHC { get; internal set; }
        public Boolean StartMatchmakingWithoutFreeChestSlot { get; internal set; }

        public Int64 OpponentId { get; internal set; }
        public Int32 OpponentTeamId { get; internal set; }

        /// <summary>
        /// BattleConfigId starts at -1, and the match state and outcome start at their Undefined
        /// and Unknown values; Reset restores the same defaults.
        /// </summary>
        public PvPRuntimeModel()
        {
            CurrentMatchState = PvPMatchStates.Undefined;
            BattleOutcome = PvPBattleOutcomes.Unknown;
            // A fresh empty result keeps BattleResult non-null after construction and after Reset,
            // but its rank and reward properties start as null.
            BattleResult = new PvPBattleResultVO();
            BattleConfigId = -1;
            StartMatchmakingWithHC = false;
            StartMatchmakingWithoutFreeChestSlot = false;
        }

        /// <summary>
        /// Reset leaves OnGoingBattleId, OpponentId and OpponentTeamId unchanged, so they keep the
        /// previous match's values until they are set again.
        /// </summary>
        internal override void Reset()
        {
            CurrentMatchState = PvPMatchStates.Undefined;
            BattleOutcome = PvPBattleOutcomes.Unknown;
            BattleResult = new PvPBattleResultVO();
            BattleConfigId = -1;
            StartMatchmakingWithHC = false;
            StartMatchmakingWithoutFreeChestSlot = false;
        }

        public override String ToString()
        {
            return base.ToString() + " CurrentMatchState : " + CurrentMatchState + " BattleOutcome : " + BattleOutcome +
                   " OnGoingBattleId : " + OnGoingBattleId + " BattleConfigId : " + BattleConfigId + " OpponentId : " +
                   OpponentId + " OpponentTeamId : " + OpponentTeamId;
        }
    }
}
