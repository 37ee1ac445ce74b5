/*
 * Applies a StartPvEBattleResponse to the client. The battle model moves to the Drop phase as a
 * PvE battle, and the current wave's layout id is dispatched. The server's battle id is then
 * stored, and BattleStartRequestSucceededSignal fires last; TeamSkillService listens to that
 * signal to reset its cooldowns.
 */
using Com.Elroria.Riftworlds.Protobuf.Battle;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands.Server
{
    public class StartBattleResponseCommand : AGameServerMessageCommand<StartPvEBattleResponse>
    {
        public override void HandleResponse()
        {
            long battleId = MessageObject.BattleId;
            BattleModel battleModel = ModelRegistry.Get<BattleModel>();
            battleModel.Phase = BattlePhases.Drop;
            battleModel.BattleNature = BattleNatures.PvE;
            
            WaveModel waveModel = ModelRegistry.Get<WaveModel>();
            // Reads WaveModel.CurrentWave, so a current wave must already exist when this response
            // is handled.
            SignalRegistry.Get<SetBattleLayoutSignal>().Dispatch(waveModel.CurrentWave.LayoutId);

            battleModel.OngoingBattleId = battleId;
            Log.Info(LogCategory.Battle, 5, "Started new battle with id: " + battleId);
            // Sent only after OngoingBattleId is set, so listeners already see the new battle id.
            SignalRegistry.Get<BattleStartRequestSucceededSignal>().Dispatch();
        }
    }
}
