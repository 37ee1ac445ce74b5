/*
 * Runs with the winning team when a battle finishes and marks the shared BattleModel as ended.
 * Outside the playground it stores the winner on BattleService and passes it to the model's result
 * reporter. Inside the playground it dispatches a stop signal and then a signal that starts a new
 * playground battle.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
    internal class BattleEndCommand : Command<Teams>
    {
        public override void Execute(Teams winner)
        {
            BattleModel battleModel = ModelRegistry.Get<BattleModel>();
            // A second end call for the same battle finds the phase already at BattleEnd and
            // returns, so the winner is handled once.
            if (battleModel.Phase == BattlePhases.BattleEnd) //Do not care for the current battle anymore, we got the information we want
                return;

            // The phase is set before any reporting or dispatching, so a nested call made during
            // that work exits at the check above.
            battleModel.Phase = BattlePhases.BattleEnd;

            PlaygroundModel playgroundModel = ModelRegistry.Get<PlaygroundModel>();
            bool isInPlayground = playgroundModel.IsInPlayground;
            if (!isInPlayground)
            {
                ServiceRegistry.Get<BattleService>().WonLastBattle = winner;

                IBattleResultReporter battleResultReporter = battleModel.BattleResultReporter;
                battleResultReporter.Report(winner);
            }
            else
            {
                // The stop signal is dispatched before the start signal for the new playground
                // battle.
                SignalRegistry.Get<StopBattleSignal>().Dispatch();
                SignalRegistry.Get<StartPlaygroundBattleSignal>().Dispatch();
            }
        }
    }
}
