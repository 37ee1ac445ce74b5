using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services;

namespace ElroRia.RiftWorlds.MetaLoop.Tutorial.Conditions {
    /// <summary>
    /// Check for rune unlock level.
    /// </summary>
    public class RunesUnlockedCondition : BaseTutorialCondition {
        public RunesUnlockedCondition() { }

        /// <summary>
        /// Fulfilled once the player level is at least the configured rune unlock level, so equal
        /// counts.
        /// </summary>
        public override bool IsConditionFulfilled() {
            var configService = ServiceRegistry.Get<TutorialConfigurationService>();
            var player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();

            // Assumes a current player exists; a null player would throw here.
            if (player.Level.Value >= configService.GetRunesUnlockLevel()) {
                return true;
            }

            return false;
        }
    }
}
