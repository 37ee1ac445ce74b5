/*
 * Tutorial condition met once the current player's level reaches the content gate's unlock level
 * for hero upgrades, with both services queried afresh on every check.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services;

namespace ElroRia.RiftWorlds.MetaLoop.Tutorial.Conditions {
    /// <summary>
    /// Check for hero upgrade level.
    /// </summary>
    public class HeroUpgradeUnlockedCondition : BaseTutorialCondition {
        public HeroUpgradeUnlockedCondition() { }

        public override bool IsConditionFulfilled() {
            var configService = ServiceRegistry.Get<ContentGateService>();
            var player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();

            // The comparison is inclusive, so level 5 against an unlock level of 5 returns true.
            if (player.Level >= configService.GetContentUnlockLevel(ContentGateTypes.HeroUpgrade)) {
                return true;
            }

            return false;
        }
    }
}
