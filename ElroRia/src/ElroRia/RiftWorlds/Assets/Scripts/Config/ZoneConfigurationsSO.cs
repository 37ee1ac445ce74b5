/*
 * Unity asset holding the zones that UnityZoneConfigurationProvider exposes as a read-only list.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class ZoneConfigurationsSO : ScriptableObject
    {
        public ZoneConfigurationVO[] Zones;
    }
}
