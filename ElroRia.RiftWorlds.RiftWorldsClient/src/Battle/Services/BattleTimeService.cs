/*
 * Tracks battle time as a small state machine with the states Stopped, Running and Paused, held in
 * the shared BattleTimeModel. Signals registered in the constructor drive it: battle start runs
 * it, a new wave pauses it, and stopping the battle pauses it and zeroes the elapsed time. While
 * it is running, each GameDeltaUpdateSignal adds the scaled delta to the elapsed time, except
 * while an ultimate skill runs, and forwards the delta as BattleTimeUpdatedSignal. Fast mode is a
 * persisted flag whose multiplier is pushed to the ITimeScaleProvider on start and on toggle, and
 * cleared on pause and stop.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services
{
	public class BattleTimeService : BaseService
	{
		private BattleTimeModel battleTimeModel;

		public BattleTimeService()
		{
			battleTimeModel = ModelRegistry.Get<BattleTimeModel>();
			// Starting in Stopped lets the first start signal pass the state check in Start.
			battleTimeModel.State = BattleTimeServiceStates.Stopped;

			SignalRegistry.Get<BattleStartSuccessSignal>().AddListener(Start);
			SignalRegistry.Get<StartNextWaveSignal>().AddListener(OnNextWaveStarted);
			SignalRegistry.Get<StopBattleSignal>().AddListener(Stop);
		}

		public float GetFastModeSpeedModifier()
		{
			IBattleSystemConfigurationProvider battleConfigurationProvider = ExternalDependenciesRegistry.Get<IBattleSystemConfigurationProvider>();
			return battleConfigurationProvider.GetFastModeSpeedModifier();
		}

		public bool IsRunning()
		{
			return battleTimeModel.State == BattleTimeServiceStates.Running;
		}

		public float GetTimeSinceBattleStarted()
		{
			return battleTimeModel.TimeSinceBattleStarted;
		}

		public float GetTimeScaleForHero(int heroInGameId)
		{
			var ultimateSkillService = ServiceRegistry.Get<UltimateSkillService>();
			ITimeScaleProvider timeScaleProvider = ExternalDependenciesRegistry.Get<ITimeScaleProvider>();

			// Only the hero whose ultimate is running gets the provider's inverse time scale, with
			// true passed for ignorePause; every other hero gets 1.
			if (ultimateSkillService.IsUltimateSkillRunning() && ultimateSkillService.GetRunningUltimateSkill().Hero.InGameId == heroInGameId)
			{
				return timeScaleProvider.GetInversedTimeScale(true);
			}

			return 1.0f;
		}

		public void ToggleTimeScaleMultiplier()
		{
			// The multiplier is applied immediately, whatever the state, and the flag is then
			// saved so fast mode persists.
			battleTimeModel.FastModeActive = !battleTimeModel.FastModeActive;
			ApplyCurrentTimeScaleMultiplier();
			battleTimeModel.SaveToLocalStorage();
		}

		public bool IsFastMode()
		{
			return battleTimeModel.FastModeActive;
		}

		private void ApplyCurrentTimeScaleMultiplier()
		{
			ITimeScaleProvider timeScaleProvider = ExternalDependenciesRegistry.Get<ITimeScaleProvider>();

			if (battleTimeModel.FastModeActive)
			{
				timeScaleProvider.SetTimeScaleMultiplier(this.GetFastModeSpeedModifier());
			}
			else
			{
				timeScaleProvider.ResetTimeScaleMultiplier();
			}
		}

		private void Start()
		{
			switch (battleTimeModel.State)
			{
				case BattleTimeServiceStates.Stopped:
				// Paused is accepted as well, so a start signal after a wave pause resumes time.
				case BattleTimeServiceStates.Paused:
					battleTimeModel.State = BattleTimeServiceStates.Running;

					ApplyCurrentTimeScaleMultiplier();

					// The listener is added only when leaving Stopped or Paused; a start while
					// already running hits the warning branch, so UpdateTime is never registered
					// twice.
					SignalRegistry<float, float>.Get<GameDeltaUpdateSignal>().AddListener(UpdateTime);
					break;
				default:
					Log.Warning(LogCategory.SkillSystem, 1, "Tried to start BattleTimeService while it is running!");
					break;
			}
		}

		private void Pause()
		{
			// Only Running changes anything; Pause in any other state does nothing.
			switch (battleTimeModel.State)
			{
				case BattleTimeServiceStates.Running:
					battleTimeModel.State = BattleTimeServiceStates.Paused;

					ITimeScaleProvider timeScaleProvider = ExternalDependenciesRegistry.Get<ITimeScaleProvider>();
					timeScaleProvider.ResetTimeScaleMultiplier();

					SignalRegistry<float, float>.Get<GameDeltaUpdateSignal>().RemoveListener(UpdateTime);
					break;
			}
		}

		private void Stop()
		{
			// Pause removes the update listener first. Afterwards the state reads Paused, which
			// Start treats the same as Stopped.
			Pause();

			battleTimeModel.TimeSinceBattleStarted = 0.0f;

			ITimeScaleProvider timeScaleProvider = ExternalDependenciesRegistry.Get<ITimeScaleProvider>();
			timeScaleProvider.ResetTimeScaleMultiplier();
			timeScaleProvider.SetPaused(false);
		}

		private void UpdateTime(float deltaTime, float unscaledDeltaTime)
		{
			var ultimateSkillService = ServiceRegistry.Get<UltimateSkillService>();

			// Elapsed battle time freezes during an ultimate, but BattleTimeUpdatedSignal is still
			// dispatched every frame.
			if (ultimateSkillService.IsUltimateSkillRunning() == false)
			{
				battleTimeModel.TimeSinceBattleStarted += deltaTime;
			}

			SignalRegistry<float>.Get<BattleTimeUpdatedSignal>().Dispatch(deltaTime);
		}

		private void OnNextWaveStarted()
		{
			ITimeScaleProvider timeScaleProvider = ExternalDependenciesRegistry.Get<ITimeScaleProvider>();
			// The base time scale is reset before pausing, so the next wave starts from the
			// default scale.
			timeScaleProvider.ResetTimeScale();

			Pause();
		}
	}
}
