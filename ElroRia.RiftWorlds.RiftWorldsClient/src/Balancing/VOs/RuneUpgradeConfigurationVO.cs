/*
 * Gathers the rune upgrade tables: primary and secondary effect rows, plus soft-currency cost,
 * hard-currency cost and probability maps. Each map is nested two levels deep with int keys.
 */
using System.Collections.Generic;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
	public class RuneUpgradeConfigurationVO
    {
        public RuneUpgradePrimaryEffectVO[] RuneUpgradePrimaryEffect;

        public RuneUpgradeSecondaryEffectVO[] RuneUpgradeSecondaryEffect;

        public Dictionary<int, Dictionary<int, int>> RuneUpgradeSCCost;

        public Dictionary<int, Dictionary<int, int>> RuneUpgradeHCCost;

        public Dictionary<int, Dictionary<int, float>> RuneUpgradeProbabilities;
    }
}
