/*
 * Unity asset holding the rune unequip costs that UnityRuneUnequipCostsConfigurationProvider
 * returns.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class RuneUnequipCostsSO : ScriptableObject
    {
        public RuneUnequipCostVO[] Costs;
    }
}
