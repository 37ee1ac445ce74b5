/*
 * Unity asset holding the reward configurations that UnityRewardConfigurationProvider returns as
 * is.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    public class RewardConfigurationsSO : ScriptableObject
    {
        public RewardConfigurationVO[] Rewards;
    }
}
