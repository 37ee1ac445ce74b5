/*
 * Plain holder, neither serializable nor tagged with column attributes. It groups the primary and
 * secondary rune upgrade effect rows with three two-key lookup tables: soft currency cost, hard
 * currency cost and probability.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs
{
    public class RuneUpgradeConfigurationVO
    {
        public RuneUpgradePrimaryEffectVO[] RuneUpgradePrimaryEffect;
        public RuneUpgradeSecondaryEffectVO[] RuneUpgradeSecondaryEffect;
        public ILookUpTable<int, int, int> RuneUpgradeSCCost;
        public ILookUpTable<int, int, int> RuneUpgradeHCCost;
        public ILookUpTable<int, int, float> RuneUpgradeProbabilities;
    }
}
