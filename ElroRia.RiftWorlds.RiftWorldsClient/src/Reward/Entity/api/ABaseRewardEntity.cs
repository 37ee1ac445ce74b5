/*
 * Root of all reward entities, holding the possible-reward configuration, which can be assigned
 * only inside the assembly.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api
{
    public abstract class ABaseRewardEntity
    {
        public PossibleRewardConfigurationVO PossibleRewardConfiguration { get; internal set; }
    }
}
