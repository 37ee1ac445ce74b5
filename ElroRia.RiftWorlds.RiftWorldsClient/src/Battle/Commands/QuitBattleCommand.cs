/*
 * Leaves the current battle. A PvP battle is marked with the Quit outcome, a PvP finish request is
 * sent, and the method returns there. Otherwise it acts only while a battle is running. Outside
 * the playground it first records the current PvE battle id through SetPvEBattleIdSignal, then it
 * dispatches StopBattleSignal.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
    public class QuitBattleCommand : Command
    {
        public override void Execute()
        {
            BattleModel battleModel = ModelRegistry.Get<BattleModel>();
            if (battleModel.BattleNature == BattleNatures.PvP)
            {
                PvPRuntimeModel pvPRuntimeModel = ModelRegistry.Get<PvPRuntimeModel>();
                pvPRuntimeModel.BattleOutcome = PvPBattleOutcomes.Quit;
                SignalRegistry.Get<PvPFinishBattleRequestSignal>().Dispatch();
                return;
            }

            // When no battle is running, a non-PvP quit does nothing.
            if (battleModel.IsInBattle)
            {
                bool isInPlayground = ModelRegistry.Get<PlaygroundModel>().IsInPlayground;
                if (!isInPlayground)
                {
					int lastStartedBattle = ModelRegistry.Get<BattleModel>().PvEBattleId;
					SignalRegistry<int>.Get<SetPvEBattleIdSignal>().Dispatch(lastStartedBattle);
                }
                SignalRegistry.Get<StopBattleSignal>().Dispatch();
            }
        }
    }
}
