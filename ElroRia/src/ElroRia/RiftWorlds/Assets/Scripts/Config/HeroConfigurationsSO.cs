/*
 * Unity asset holding the hero configurations that UnityHeroConfigurationProvider indexes by id.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class HeroConfigurationsSO : ScriptableObject
    {
        public HeroConfigurationVO[] Heroes;
    }
}
