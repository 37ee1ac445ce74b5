/*
 * Unity asset holding the prime day configurations that UnityPrimeDayConfigurationProvider indexes
 * by id.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class PrimeDayConfigurationsSO : ScriptableObject
    {
        public PrimeDayConfigurationVO[] PrimeDays;
    }
}
