/*
 * Handles the server's confirmation of a PvE battle start. It moves the battle model into the drop
 * phase, marks the battle as PvE and reapplies the current wave's layout. It then stores the
 * server-assigned battle id as the ongoing battle and dispatches
 * StartPvEBattleRequestSucceededSignal.
 */
using Com.Elroria.Riftworlds.Protobuf.Battle;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server.Battle;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Server.Battle
{
    internal sealed class StartPvEBattleResponseCommand : AGameServerMessageCommand<StartPvEBattleResponse>
    {
        public override void HandleResponse()
        {
            long battleId = MessageObject.BattleId;
            var battleModel = ModelRegistry.Get<BattleModel>();
            battleModel.Phase = BattlePhases.Drop;
            battleModel.BattleNature = BattleNatures.PvE;

            var waveModel = ModelRegistry.Get<WaveModel>();
            SignalRegistry<int>.Get<SetBattleLayoutSignal>().Dispatch(waveModel.CurrentWave.LayoutId);

            // The model keeps this server-assigned long id as the ongoing battle, not the PvE
            // battle entity's int id that was sent in the request.
            battleModel.OngoingBattleId = battleId;

            Log.Info(LogCategory.General, Module.Battle, "Started new battle with id: " + battleId);

            SignalRegistry.Get<StartPvEBattleRequestSucceededSignal>().Dispatch();
        }
    }
}
