/*
 * Creates one new instance each of the world, battle location, battlefield configuration, battle
 * layout configuration and battle entity services and binds it in ServiceRegistry by its type, so
 * later ServiceRegistry.Get calls for these types return these objects.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Config
{
    public class BattleBalancingConfigEntry : GameConfigEntry
    {
        public override void SetupConfigurationServiceBindings()
        {
            ServiceRegistry.Bind<WorldService>(new WorldService());
            ServiceRegistry.Bind<BattleLocationService>(new BattleLocationService());
            ServiceRegistry.Bind<BattlefieldConfigurationService>(new BattlefieldConfigurationService());
            ServiceRegistry.Bind<BattleLayoutConfigurationService>(new BattleLayoutConfigurationService());
            // BattleEntityService builds its battles only on its first query, so the lookups those
            // battles make into the services above happen then.
            ServiceRegistry.Bind<BattleEntityService>(new BattleEntityService());
        }
    }
}
