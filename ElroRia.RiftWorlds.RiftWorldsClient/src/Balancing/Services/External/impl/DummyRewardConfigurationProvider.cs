/*
 * Reward configuration provider that never yields entries: LoadRewardConfigurations allocates and
 * returns a fresh zero-length array on every call, so callers iterating it see nothing and do not
 * receive null.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl
{
    public class DummyRewardConfigurationProvider : ExternalService, IRewardConfigurationProvider
    {
        //----------------------------------------------------------------------
        public RewardConfigurationVO[] LoadRewardConfigurations()
        {
            return new RewardConfigurationVO[0];
        }
        //----------------------------------------------------------------------
    }
}
