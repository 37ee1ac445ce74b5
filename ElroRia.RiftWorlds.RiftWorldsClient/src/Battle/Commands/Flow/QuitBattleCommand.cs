/*
 * Quits the current battle by dispatching the QuitBattleSignal stored on the shared BattleModel;
 * the actual teardown is left to whatever listens to that signal.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands.Flow
{
    internal sealed class QuitBattleCommand : Command
    {
        #region Command

        public override void Execute()
        {
            var battleModel = ModelRegistry.Get<BattleModel>();
            var signal = battleModel.QuitBattleSignal;
            signal.Dispatch();
        }

        #endregion
    }
}
