/*
 * Keeps three values: a base time scale, a fast-mode multiplier and a pause flag. After every
 * setter it recomputes the engine's Time.timeScale from all three, so the setters can be called in
 * any order and resetting one value leaves the others as they were.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services.External;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.Providers
{
    /// <summary>
    /// Game speed through the engine's Time.timeScale: the base time scale times the fast-mode
    /// multiplier, or 0 while paused.
    /// </summary>
    public class UnityTimeScaleProvider : ExternalService, ITimeScaleProvider
    {
        private float timeScale = 1.0f;
        private float timeScaleMultiplier = 1.0f;
        private bool isPaused;

        public void SetTimeScale(float timeScale)
        {
            this.timeScale = timeScale;
            Apply();
        }

        public void ResetTimeScale()
        {
            SetTimeScale(1.0f);
        }

        public void SetTimeScaleMultiplier(float timeScaleMultiplier)
        {
            this.timeScaleMultiplier = timeScaleMultiplier;
            Apply();
        }

        public void ResetTimeScaleMultiplier()
        {
            SetTimeScaleMultiplier(1.0f);
        }

        public void SetPaused(bool isPaused)
        {
            this.isPaused = isPaused;
            Apply();
        }

        public bool IsPaused()
        {
            return isPaused;
        }

        public float GetTimeScale()
        {
            // Gives the base scale only, without the multiplier, or 0 while paused.
            return isPaused ? 0.0f : timeScale;
        }

        public float GetTimeScaleMultiplier()
        {
            return timeScaleMultiplier;
        }

        public float GetInversedTimeScale(bool ignorePause = false)
        {
            // ignorePause gives the inverse even while paused. A base scale of 0 gives positive
            // infinity, as float division by zero does.
            return isPaused && !ignorePause ? 0.0f : 1.0f / timeScale;
        }

        public float GetInversedTimeScaleWithMultiplier(bool ignorePause = false)
        {
            return isPaused && !ignorePause ? 0.0f : 1.0f / (timeScale * timeScaleMultiplier);
        }

        private void Apply()
        {
            // Example: base 1.5 and multiplier 2 give Time.timeScale 3. Pausing sets 0 but keeps
            // both values, so unpausing restores 3.
            Time.timeScale = isPaused ? 0.0f : timeScale * timeScaleMultiplier;
        }
    }
}
