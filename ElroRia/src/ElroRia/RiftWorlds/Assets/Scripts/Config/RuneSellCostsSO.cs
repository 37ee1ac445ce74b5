using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    /// <summary>
    /// The tables a rune's sell price is worked out from: a base value per rune set and the factors
    /// per rune type (position), star grade and status (number of secondary effects).
    /// </summary>
    public class RuneSellCostsSO : ScriptableObject
    {
        public RuneSellCostsSetVO[] Sets;
        public RuneSellCostsPositionFactorVO[] PositionFactors;
        public RuneSellCostsStarGradeFactorVO[] StarGradeFactors;
        public RuneSellCostsStatusFactorVO[] StatusFactors;
    }
}
