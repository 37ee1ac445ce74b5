/*
 * Unity asset holding an array of world configuration value objects.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class WorldConfigurationsSO : ScriptableObject
    {
        public WorldConfigurationVO[] Worlds;
    }
}
