using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service;

namespace ElroRia.RiftWorlds.MetaLoop.Tutorial.Conditions {
    /// <summary>
    /// Check for PvP level.
    /// </summary>
    public class PvPUnlockedCondition : BaseTutorialCondition {
        public PvPUnlockedCondition() { }

        /// <summary>
        /// Unlock state is left entirely to the PvP service rather than compared against a
        /// configured level here.
        /// </summary>
        public override bool IsConditionFulfilled() {
            var pvpService = ServiceRegistry.Get<PvPService>();
            return pvpService.IsPvPUnlocked();
        }
    }
}
