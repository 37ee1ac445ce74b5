/*
 * Game speed through a base time scale, a separate multiplier and a pause flag, each with its own
 * set, reset or query calls.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services.External
{
    public interface ITimeScaleProvider
    {
        #region '=== PUBLIC METHODS ==='

        void SetTimeScale(float timeScale);
        void ResetTimeScale();
        void SetTimeScaleMultiplier(float timeScaleMultiplier);
        void ResetTimeScaleMultiplier();
        void SetPaused(bool isPaused);
        bool IsPaused();
        float GetTimeScale();
        float GetTimeScaleMultiplier();
        /// <summary>
        /// ignorePause defaults to false, so callers must pass true explicitly to request the value
        /// without regard to pause.
        /// </summary>
        float GetInversedTimeScale(bool ignorePause = false);
        float GetInversedTimeScaleWithMultiplier(bool ignorePause = false);

        #endregion
    }
}
