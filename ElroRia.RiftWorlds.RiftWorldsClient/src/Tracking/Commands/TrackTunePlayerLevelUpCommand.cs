/*
 * Command that reports the level argument to the registered Tune tracking provider as a player
 * level-up.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.External;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Commands
{
    internal class TrackTunePlayerLevelUpCommand : Command<int, RewardVO>
    {
        public override void Execute(int level, RewardVO reward)
        {
            var tuneTrackingProvider = ExternalDependenciesRegistry.Get<ITuneTrackingProvider>();

            tuneTrackingProvider.TrackPlayerLevelUp(level);
        }
    }
}
