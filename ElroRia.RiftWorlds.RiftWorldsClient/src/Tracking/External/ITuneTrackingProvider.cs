/*
 * Another external tracker, initialized with a string, for tutorial completion and player level
 * ups.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.External
{
    public interface ITuneTrackingProvider
    {
        void Initialize(string gnip);

        void TrackTutorialComplete();

        void TrackPlayerLevelUp(int level);
    }
}
