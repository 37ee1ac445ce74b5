/*
 * Implements the Tune tracking provider with empty methods, so initialization, tutorial and
 * level-up calls have no effect.
 */
using ElroRia.RiftWorlds.Communication.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.External
{
	public class DummyTuneTrackingProvider : ExternalService, ITuneTrackingProvider
	{
		public void Initialize(string gnip)
		{
			
		}

		public void TrackTutorialComplete()
		{
			
		}

		public void TrackPlayerLevelUp(int level)
		{
			
		}
	}
}
