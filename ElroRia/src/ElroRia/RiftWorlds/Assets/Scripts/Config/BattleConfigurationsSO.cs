/*
 * Unity asset holding the battle configurations that UnityBattleConfigurationProvider reads.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class BattleConfigurationsSO : ScriptableObject
    {
        public BattleConfigurationVO[] Battles;
    }
}
