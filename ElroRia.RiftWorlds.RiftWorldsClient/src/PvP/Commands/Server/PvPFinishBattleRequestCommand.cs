/*
 * Sends the finished PvP battle to the server. It first dispatches StorePvPBattleHeroesSignal. It
 * then reads the ongoing battle id and outcome from PvPRuntimeModel, refreshes and serializes the
 * battle log, and sends all three as a blocking FinishPvPBattle request.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Battle;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Server
{
	class PvPFinishBattleRequestCommand : Command
	{
		public override void Execute()
		{
			SignalRegistry.Get<StorePvPBattleHeroesSignal>().Dispatch();
			
			PvPRuntimeModel runtimeModel = ModelRegistry.Get<PvPRuntimeModel>();
            var battleLogModel = ModelRegistry.Get<BattleLogModel>();
            // Camera and control values are refreshed before ToProto so that the serialized log
            // carries their latest state.
            battleLogModel.UpdateCameraAndControlsValues();
            BattleLogProto battleLogProto = battleLogModel.ToProto();
            FinishPvPBattleRequest request = new FinishPvPBattleRequest
			{
				BattleId = runtimeModel.OnGoingBattleId,
				Won = runtimeModel.BattleOutcome == PvPBattleOutcomes.Won,
                BattleLog = battleLogProto
			};
            SendServerMessageSignal sendSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            sendSignal.Dispatch(GameCommands.FinishPvPBattle, request, NetworkRequestTypes.Blocking);
        }
	}
}
