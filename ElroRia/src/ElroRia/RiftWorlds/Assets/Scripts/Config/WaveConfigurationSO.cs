/*
 * Unity ScriptableObject asset holding the wave configuration array that
 * UnityPvEConfigurationProvider reads.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
  public class WaveConfigurationSO : ScriptableObject
  {
    public WaveConfigurationVO[] Waves;
  }
}
