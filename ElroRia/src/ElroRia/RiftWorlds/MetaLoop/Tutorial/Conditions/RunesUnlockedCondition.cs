/*
 * Tutorial condition met once the current player's level is at least the content gate's unlock
 * level for runes, looked up anew on every check.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services;

namespace ElroRia.RiftWorlds.MetaLoop.Tutorial.Conditions {
    /// <summary>
    /// Check for rune unlock level.
    /// </summary>
    public class RunesUnlockedCondition : BaseTutorialCondition {
        public RunesUnlockedCondition() { }

        public override bool IsConditionFulfilled() {
            var configService = ServiceRegistry.Get<ContentGateService>();
            var player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();

            // With an unlock level of 8, level 7 returns false and level 8 returns true.
            if (player.Level >= configService.GetContentUnlockLevel(ContentGateTypes.Runes)) {
                return true;
            }

            return false;
        }
    }
}
