/*
 * Unity asset holding the PvE worlds that UnityPvEWorldConfigurationProvider exposes as a
 * read-only list.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class PvEWorldConfigurationsSO : ScriptableObject
    {
        public PvEWorldConfigurationVO[] Worlds;
    }
}
