/*
 * Game config entry whose binding step creates one new SkillConfigurationService and binds it in
 * ServiceRegistry, so ServiceRegistry.Get callers can resolve it afterwards.
 */
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Config
{
    internal class SkillConfigEntry : GameConfigEntry
    {
        public override void SetupConfigurationServiceBindings()
        {
            ServiceRegistry.Bind(new SkillConfigurationService());
        }
    }
}
