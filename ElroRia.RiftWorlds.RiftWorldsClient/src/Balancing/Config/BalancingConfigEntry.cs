/*
 * Registers one new instance of each balancing configuration service in the shared ServiceRegistry
 * whenever this game config entry sets up its bindings. Code elsewhere then fetches a service by
 * its type with ServiceRegistry.Get, as DumpPvPEnergyInfoCommand does for
 * EnergyConfigurationService.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Config
{
    public class BalancingConfigEntry : GameConfigEntry
    {
        //----------------------------------------------------------------------
        public override void SetupServicesBindings()
        {
            // Each service is keyed by its own concrete type and built with no arguments, so a new
            // instance per type is created on every SetupServicesBindings call, and a consumer
            // must request exactly that concrete type from Get.
            ServiceRegistry.Bind<HeroConfigurationService>(new HeroConfigurationService());
            ServiceRegistry.Bind<SkillConfigurationService>(new SkillConfigurationService());
            ServiceRegistry.Bind<MoveSpeedConfigurationService>(new MoveSpeedConfigurationService());
            ServiceRegistry.Bind<PvEConfigurationService>(new PvEConfigurationService());
            ServiceRegistry.Bind<PvPConfigurationService>(new PvPConfigurationService());
            ServiceRegistry.Bind<RewardConfigurationService>(new RewardConfigurationService());
            ServiceRegistry.Bind<ShopConfigurationService>(new ShopConfigurationService());
            ServiceRegistry.Bind<PlayerProgressionConfigurationService>(new PlayerProgressionConfigurationService());
            ServiceRegistry.Bind<EnergyConfigurationService>(new EnergyConfigurationService());
            ServiceRegistry.Bind<QuestConfigurationService>(new QuestConfigurationService());
            ServiceRegistry.Bind<PrimeDayConfigurationService>(new PrimeDayConfigurationService());
        }
        //----------------------------------------------------------------------
    }
}
