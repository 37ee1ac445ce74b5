/*
 * Command that passes only its second argument, the unscaled frame delta, to
 * PerformanceTrackingService, so game time scaling does not change the tracked frame times.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Commands
{
    internal class TrackFrameCommand : Command<float, float>
    {
        public override void Execute(float deltaTime, float unscaledDeltaTime)
        {
            ServiceRegistry.Get<PerformanceTrackingService>().TrackFrame(unscaledDeltaTime);
        }
    }
}
