/*
 * Ends the current wave and either schedules the next one or ends the battle with Team1 as winner.
 * The phase is set to WaveEnd first. If an ultimate skill is still running, finishing waits for
 * the skill-finished signal; otherwise it happens at once. After a configured delay, the next wave
 * starts only if the phase is still WaveEnd.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Waves.Commands
{
    class WaveFinishedCommand : Command
    {
        public override void Execute()
        {
            ModelRegistry.Get<BattleModel>().Phase = BattlePhases.WaveEnd;

            if (ServiceRegistry.Get<UltimateSkillService>().IsUltimateSkillRunning())
            {
                Log.Info(LogCategory.Battle, 1, "[WaveFinishedCommand] Ultimate skill is running. Waiting for finish");
                SignalRegistry<IReactSkillEntity>.Get<UltimateSkillFinishedSignal>().AddListener(OnUltimateSkillFinished);
            }
            else
            {
                Log.Info(LogCategory.Battle, 1, "[WaveFinishedCommand] No Ultimate skill is running.");
                FinishWave();
            }
        }

        private void OnUltimateSkillFinished(IReactSkillEntity skillEntity)
        {
            // The listener removes itself before finishing, so a later skill-finished dispatch
            // does not finish the wave a second time.
            SignalRegistry<IReactSkillEntity>.Get<UltimateSkillFinishedSignal>().RemoveListener(OnUltimateSkillFinished);
            FinishWave();
        }

        private void FinishWave()
        {
            WaveModel waveModel = ModelRegistry.Get<WaveModel>();

            // Logged before NextWave is called, so the numbers describe the wave that just ended,
            // for example 2/3.
            Log.Info(LogCategory.Battle, 1, string.Format("[WaveFinishedCommand] Finish wave {0}/{1}.", waveModel.CurrentWaveNumber, waveModel.WaveCount));

            // NextWave reports whether another wave exists. If one does, the transition signal
            // fires now and the start is delayed; if not, the player's team is declared the
            // winner.
            if (waveModel.NextWave())
            {
                SignalRegistry.Get<TransitToNextWaveSignal>().Dispatch();
                TimedActionHelper.GameActionIn(StartNextWave, ExternalDependenciesRegistry.Get<IBattleSystemConfigurationProvider>().GetNextWaveDelay());
            }
            else
            {
                SignalRegistry<Teams>.Get<BattleEndSignal>().Dispatch(Teams.Team1);
            }
        }

        private void StartNextWave()
        {
            // The phase may change during the delay; if it is no longer WaveEnd, neither the
            // next-wave signal nor the indicator dialog is sent.
            if (ModelRegistry.Get<BattleModel>().Phase == BattlePhases.WaveEnd)
            {
                SignalRegistry.Get<StartNextWaveSignal>().Dispatch();
                SignalRegistry<DialogNames,TransitionContext>.Get<OpenDialogSignal>().Dispatch(DialogNames.NextWaveIndicator, new TransitionContext());
            }
        }
    }
}
