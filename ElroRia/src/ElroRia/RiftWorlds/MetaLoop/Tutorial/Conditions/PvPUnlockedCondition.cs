using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services;

namespace ElroRia.RiftWorlds.MetaLoop.Tutorial.Conditions {
    /// <summary>
    /// Check for PvP level.
    /// </summary>
    public class PvPUnlockedCondition : BaseTutorialCondition {
        public PvPUnlockedCondition() { }

        /// <summary>
        /// Unlock state is left entirely to the PvP content gate rather than compared against a
        /// configured level here.
        /// </summary>
        public override bool IsConditionFulfilled() {
            var gateService = ServiceRegistry.Get<ContentGateService>();
            return gateService.IsContentUnlocked(ContentGateTypes.PvP);
        }
    }
}
