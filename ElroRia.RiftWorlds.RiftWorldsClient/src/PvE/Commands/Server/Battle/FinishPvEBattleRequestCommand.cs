/*
 * Reports the end of a PvE battle to the server. It refreshes the battle log model's camera and
 * control values and serializes the whole log to its protobuf form. It then sends a
 * FinishPvEBattleRequest carrying the battle id, the points and that log as a blocking message
 * through SendServerMessageSignal.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Battle;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Server.Battle
{
    internal sealed class FinishPvEBattleRequestCommand: Command<long, int>
    {
        #region Command

        public override void Execute(long battleId, int points)
        {
            Log.Info(LogCategory.Network, Module.Battle, $"Enqueuing battle resuts {battleId} points {points}");

            var battleLogModel = ModelRegistry.Get<BattleLogModel>();
            // The refresh must come before ToProto so that the serialized log carries the current
            // camera and control settings.
            battleLogModel.UpdateCameraAndControlsValues();
            BattleLogProto battleLog = battleLogModel.ToProto();
            var message = new FinishPvEBattleRequest {BattleId = battleId, Points = points, BattleLog = battleLog};
            var gameCommandsSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            gameCommandsSignal.Dispatch(GameCommands.FinishPvEBattle, message, NetworkRequestTypes.Blocking);
        }

        #endregion
    }
}
