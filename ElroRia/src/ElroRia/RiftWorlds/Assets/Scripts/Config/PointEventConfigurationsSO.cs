/*
 * Unity asset holding the point events that UnityPointEventConfigurationProvider indexes by id.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class PointEventConfigurationsSO : ScriptableObject
    {
        public PointEventConfigurationVO[] Events;
    }
}
