using ElroRia.RiftWorlds.GeneralUtilities.Collections.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class ChestConfigurationsSO : ScriptableObject
    {
        public ChestConfigurationVO[] Chests;
        public ChestSystemConfigurationVO ChestSystem;
        /// <summary>
        /// Price factor by the share of the unlock time left, in descending order.
        /// </summary>
        public DomainLookUpTable<float, float> UnlockPriceLookUp;
    }
}
