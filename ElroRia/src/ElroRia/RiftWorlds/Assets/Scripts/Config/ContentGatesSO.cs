/*
 * Unity asset holding the content gates that UnityContentGateConfigurationProvider returns.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class ContentGatesSO : ScriptableObject
    {
        public ContentGateVO[] ContentGates;
    }
}
