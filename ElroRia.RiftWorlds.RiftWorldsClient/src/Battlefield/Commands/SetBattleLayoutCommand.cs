/*
 * Stores the given layout id as current on the registered BattlefieldConfigurationService; the id
 * is not looked up or validated here.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands
{
    internal class SetBattleLayoutCommand : Command<int>
    {
        public override void Execute(int layoutId)
        {
            ServiceRegistry.Get<BattlefieldConfigurationService>().CurrentLayoutId = layoutId;
        }
    }
}
