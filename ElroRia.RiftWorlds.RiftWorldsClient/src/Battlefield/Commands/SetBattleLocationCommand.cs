/*
 * Records the given location entity as current on the registered BattlefieldConfigurationService,
 * replacing the previous one; the value, null included, is assigned unchanged.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands
{
    internal class SetBattleLocationCommand : Command<IBattleLocationEntity>
    {
        public override void Execute(IBattleLocationEntity location)
        {
            ServiceRegistry.Get<BattlefieldConfigurationService>().CurrentLocation = location;
        }
    }
}
