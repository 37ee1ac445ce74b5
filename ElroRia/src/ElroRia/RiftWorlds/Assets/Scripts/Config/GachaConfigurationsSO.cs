/*
 * Unity asset holding the gacha tickets that UnityGachaConfigurationProvider indexes by id.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class GachaConfigurationsSO : ScriptableObject
    {
        public GachaTicketConfigurationVO[] Tickets;
    }
}
