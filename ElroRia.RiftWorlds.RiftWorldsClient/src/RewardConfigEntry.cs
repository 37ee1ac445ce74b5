/*
 * Registers the reward services in two steps: the configuration service during configuration
 * binding and the runtime reward service during service binding.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    /// <summary>
    /// Class field is accessed via reflection
    /// </summary>
    class RewardConfigEntry : GameConfigEntry
    {
        public override void SetupConfigurationServiceBindings()
        {
            ServiceRegistry.Bind(new RewardConfigurationService());
        }

        public override void SetupServicesBindings()
        {
            ServiceRegistry.Bind(new RewardService());
        }
    }
}
