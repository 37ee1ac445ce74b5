/*
 * Unity asset holding the rune sets that UnityRuneSetConfigurationProvider returns.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class RuneSetsSO : ScriptableObject
    {
        public RuneSetVO[] RuneSets;
    }
}
