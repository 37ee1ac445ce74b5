/*
 * Unity asset holding the news entries that UnityNewsConfigurationProvider indexes by id.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class NewsConfigurationsSO : ScriptableObject
    {
        public NewsConfigurationVO[] News;
    }
}
