/*
 * Handles the server's answer to a finished PvE battle. It stores the reward built from the
 * response in the battle model and stops the battle. After a delay of 2 through TimedActionHelper,
 * it shows the PvE result screen with that reward.
 */
using Com.Elroria.Riftworlds.Protobuf.Battle;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Pve.Results.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands.Server
{
    public class FinishBattleResponseCommand  : AGameServerMessageCommand<FinishPvEBattleResponse>
    {
        public override void HandleResponse()
        {
            BattleModel battleModel = ModelRegistry.Get<BattleModel>();
            battleModel.Reward = RewardVO.CreateWithProto(MessageObject.Reward);
            Log.Info(LogCategory.NETWORK, LogType.BATTLE_ACTION, "Finished battle with reward " + battleModel.Reward);
            SignalRegistry.Get<StopBattleSignal>().Dispatch();
            TimedActionHelper.GameActionIn(NavigateToResultsScreen, 2);
        }

        private void NavigateToResultsScreen()
        {
            // The reward is read again from the model when the delayed action runs, so the screen
            // shows what the model holds at that moment.
            var battleModel = ModelRegistry.Get<BattleModel>();
            SignalRegistry<RewardVO>.Get<ShowPvEResultScreenSignal>().Dispatch(battleModel.Reward);
        }
    }
}
