/*
 * Unity asset holding the in-game store settings and its slots, both read by
 * UnityInGameStoreConfigurationProvider.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class InGameStoreConfigurationsSO : ScriptableObject
    {
        public InGameStoreConfigurationVO Store;
        public InGameStoreSlotConfigurationVO[] Slots;
    }
}
