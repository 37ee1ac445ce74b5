/*
 * Sends the start request for a PvE battle. After refreshing the battle log model's camera and
 * control values, it builds a StartPvEBattleRequest with the battle id, selected team id, camera
 * type and control type. It dispatches that request as a blocking server message.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Battle;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Server.Battle
{
    internal sealed class StartPvEBattleRequestCommand : Command<int, int>
    {
        #region Command

        public override void Execute(int pveBattleId, int selectedTeamId)
        {
            var battleLogModel = ModelRegistry.Get<BattleLogModel>();
            // Without this refresh, the request could carry camera and control types that no
            // longer match the player's current settings.
            battleLogModel.UpdateCameraAndControlsValues();
            var message = new StartPvEBattleRequest {PveBattleId = pveBattleId, SelectedTeamId = selectedTeamId, CameraType = battleLogModel.CameraType, ControlType = battleLogModel.PlayerControlType};
            var gameCommandsSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            gameCommandsSignal.Dispatch(GameCommands.StartPvEBattle, message, NetworkRequestTypes.Blocking);
        }

        #endregion
    }
}
