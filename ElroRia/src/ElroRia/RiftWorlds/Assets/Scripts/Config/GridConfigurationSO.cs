/*
 * Unity asset holding the battle grid settings read by UnityGridConfigurationProvider.
 */
using ElroRia.RiftWorlds.RiftWorldsClient;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class GridConfigurationSO : ScriptableObject
    {
        public BattleGridConfigurationVO Grid;
    }
}
