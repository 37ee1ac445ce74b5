using ElroRia.RiftWorlds.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    /// <summary>
    /// Rune power-up tables; the cost and probability tables are keyed by star value, then by the
    /// level the power-up reaches.
    /// </summary>
    public class RuneUpgradeConfigurationSO : ScriptableObject
    {
        public RuneUpgradePrimaryEffectVO[] PrimaryEffects;
        public RuneUpgradeSecondaryEffectVO[] SecondaryEffects;
        public RuneUpgradeSCCostLookUp SCCost;
        public RuneUpgradeHCCostLookUp HCCost;
        public RuneUpgradeProbabilitiesLookUp Probabilities;
    }
}
