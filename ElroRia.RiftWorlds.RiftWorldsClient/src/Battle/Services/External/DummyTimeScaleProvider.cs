/*
 * Implements ITimeScaleProvider without touching a real time scale: every setter is empty except
 * SetPaused, whose flag makes the scale getters return 0 instead of 1.
 */
using ElroRia.RiftWorlds.Communication.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services.External
{
	public class DummyTimeScaleProvider : ExternalService, ITimeScaleProvider
	{
		private bool isPaused = false;


		public void SetTimeScale(float timeScale)
		{
		}

		public void ResetTimeScale()
		{
		}

		public void SetTimeScaleMultiplier(float timeScaleMultiplier)
		{
		}

		public void ResetTimeScaleMultiplier()
		{
		}

		public void SetPaused(bool isPaused)
		{
			this.isPaused = isPaused;
		}

		public bool IsPaused()
		{
			return isPaused;
		}

		public float GetTimeScale()
		{
			return isPaused ? 0.0f : 1.0f;
		}

		public float GetTimeScaleMultiplier()
		{
			return 1.0f;
		}

		public float GetInversedTimeScale(bool ignorePause = false)
		{
			return isPaused ? 0.0f : 1.0f;
		}

		public float GetInversedTimeScaleWithMultiplier(bool ignorePause = false)
		{
			// Returns 1 while paused when ignorePause is true; the multiplier is always taken as
			// 1.
			return isPaused && !ignorePause ? 0.0f : 1.0f;
		}
	}
}
