/*
 * Unity asset holding the tutorial configuration that UnityTutorialConfigurationProvider returns.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class TutorialConfigurationSO : ScriptableObject
    {
        public TutorialConfigurationVO Configuration;
    }
}
