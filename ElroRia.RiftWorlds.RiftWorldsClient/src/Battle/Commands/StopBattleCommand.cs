/*
 * Ends a battle by setting the registered BattleModel's phase to None.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
    /// <summary>
    /// stops the fight
    /// </summary>
    class StopBattleCommand : Command
    {
        public override void Execute()
        {
            BattleModel battleModel = ModelRegistry.Get<BattleModel>();
            // Only the phase changes; the camera set and other battle state are left as they are.
            battleModel.Phase = BattlePhases.None;
        }
    }
}
