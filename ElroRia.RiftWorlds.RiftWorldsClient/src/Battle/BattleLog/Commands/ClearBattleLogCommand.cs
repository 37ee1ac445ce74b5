/*
 * Fetches the registered battle log model and clears it; BattleLogConfigEntry runs it when
 * ClearBattleLogSignal is dispatched.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Models;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Commands
{
    public class ClearBattleLogCommand : Command
    {
        public override void Execute()
        {
            var battleLogModel = ModelRegistry.Get<BattleLogModel>();
            
            battleLogModel.Clear();
        }
    }
}
