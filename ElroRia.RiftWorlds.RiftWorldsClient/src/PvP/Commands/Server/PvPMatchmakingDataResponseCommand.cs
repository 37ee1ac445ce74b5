/*
 * Handles the StartMatchMakingResponse. It copies each opponent and battle field the server filled
 * in into PvPRuntimeModel, then marks the leaderboard models outdated. Last, it moves the match
 * state to MatchmakingDataReceived. SetupPvPBattleCommand acts on that state, and it reads
 * BattleConfigId from the same runtime model.
 */
using Com.Elroria.Riftworlds.Protobuf.Battle;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Server
{
    class PvPMatchmakingDataResponseCommand : AGameServerMessageCommand<StartMatchMakingResponse>
    {
        public override void HandleResponse()
        {
            ShowMatchmakingResults();
        }

        /*
         *  Stores the data of the opponent and updates the signal that triggers the PvP match setup.
         */
        private void ShowMatchmakingResults()
        {
            PvPRuntimeModel pvpModel = ModelRegistry.Get<PvPRuntimeModel>();
          
            // Every field is optional. A field missing from the message leaves the model's
            // previous value in place rather than clearing it.
            if (MessageObject.OpponentPlayerId != null)
            {
                pvpModel.OpponentId = MessageObject.OpponentPlayerId.Value;
            }
            if (MessageObject.OpponentTeamId != null)
            {
                pvpModel.OpponentTeamId = MessageObject.OpponentTeamId.Value;
            }
            if (MessageObject.BattleConfigId != null)
            {
                pvpModel.BattleConfigId = MessageObject.BattleConfigId.Value;
            }
            if (MessageObject.BattleId != null)
            {
                pvpModel.OnGoingBattleId = MessageObject.BattleId.Value;
            }

            ServiceRegistry.Get<PvPLeaderboardService>().SetLeaderboardModelsOutdated();

            // This is dispatched after all model writes, so anything reacting to
            // MatchmakingDataReceived reads the new opponent and battle ids.
            SignalRegistry<PvPMatchStates>.Get<UpdatePvPMatchStateSignal>().Dispatch(PvPMatchStates.MatchmakingDataReceived);
        }
    }
}
