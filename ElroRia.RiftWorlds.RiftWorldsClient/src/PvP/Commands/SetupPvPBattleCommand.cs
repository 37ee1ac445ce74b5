/*
 * Prepares a PvP battle once matchmaking data has arrived. It ignores every other match state. It
 * sets the player's PvP team on BattleModel and looks up the battle entity by
 * PvPRuntimeModel.BattleConfigId. It then dispatches that battle's location, its waves and the
 * current wave's layout, and marks the battle as PvP in the Drop phase. After a timed delay,
 * NavigateToBattleDelayed switches the application to Fight, fires the BattleStarted tutorial hook
 * and goes to the battlefield.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands
{
    class SetupPvPBattleCommand : Command<PvPMatchStates>
    {
        /// <summary>
        /// Value handed to TimedActionHelper.SystemActionIn, so navigation happens after this delay
        /// rather than immediately.
        /// </summary>
        private const float navigationDelay = 2.5f;

        public override void Execute(PvPMatchStates matchState)
        {
            // Any other state falls through with no effect, so this command can receive every
            // match state change.
            if (matchState == PvPMatchStates.MatchmakingDataReceived)
            {
                TeamService teamService = ServiceRegistry.Get<TeamService>();
                BattleModel battleModel = ModelRegistry.Get<BattleModel>();
                battleModel.PlayerTeamId = teamService.GetCurrentPlayerPvPTeam().Id;

                PvPRuntimeModel pvpModel = ModelRegistry.Get<PvPRuntimeModel>();
                // BattleConfigId comes from the matchmaking response stored by
                // PvPMatchmakingDataResponseCommand.
                IBattleEntity battle = ServiceRegistry.Get<BattleEntityService>().GetBattle(pvpModel.BattleConfigId);

                SignalRegistry<IBattleLocationEntity>.Get<SetBattleLocationSignal>().Dispatch(battle.Location);
                SignalRegistry<IReadyOnlyList<IWaveEntity>>.Get<SetWavesSignal>().Dispatch(battle.Waves);
                // WaveModel.CurrentWave is read only after SetWavesSignal has been dispatched, so
                // the layout id comes from the model as it stands at that point.
                WaveModel waveModel = ModelRegistry.Get<WaveModel>();
                SignalRegistry<int>.Get<SetBattleLayoutSignal>().Dispatch(waveModel.CurrentWave.LayoutId);

                battleModel.BattleNature = BattleNatures.PvP;
                battleModel.Phase = BattlePhases.Drop;

                // All battle setup above finishes synchronously. Only the state switch and
                // navigation are deferred.
                TimedActionHelper.SystemActionIn(NavigateToBattleDelayed, navigationDelay);
            }
        }

        private void NavigateToBattleDelayed()
        {
            // The order is: application state Fight first, then the tutorial hook, then the actual
            // move to the battlefield.
            SignalRegistry<ApplicationStates>.Get<UpdateApplicationStateSignal>().Dispatch(ApplicationStates.Fight);
            SignalRegistry<TutorialHooks>.Get<ExecuteTutorialHookSignal>().Dispatch(TutorialHooks.BattleStarted);
            SignalRegistry.Get<GoToBattlefieldSignal>().Dispatch();
        }
    }
}
