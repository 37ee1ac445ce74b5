/*
 * Unity asset holding the battle layouts that UnityBattleLayoutConfigurationProvider returns.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class BattleLayoutConfigurationsSO : ScriptableObject
    {
        public BattleLayoutVO[] Layouts;
    }
}
