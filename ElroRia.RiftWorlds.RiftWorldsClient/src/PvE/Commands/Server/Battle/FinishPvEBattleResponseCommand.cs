/*
 * Handles the server's answer to a finished PvE battle. It builds the reward from the response,
 * stores it on the BattleModel, logs it and switches the application state to Meta. After a delay
 * it stops the battle, shows the PvE results screen and clears the battle log.
 */
using Com.Elroria.Riftworlds.Protobuf.Battle;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Server.Battle
{
    internal sealed class FinishPvEBattleResponseCommand : AGameServerMessageCommand<FinishPvEBattleResponse>
    {
        #region Method

        public override void HandleResponse()
        {
            var battleModel = ModelRegistry.Get<BattleModel>();
            battleModel.Reward = RewardVO.CreateWithProto(MessageObject.Reward);

            Log.Info(LogCategory.Network, Module.Battle, $"Finished battle with reward {battleModel.Reward.ToString()}");

            SignalRegistry<ApplicationStates>.Get<UpdateApplicationStateSignal>().Dispatch(ApplicationStates.Meta);
            // The stop and results steps run only after the 0.5f delay given to
            // TimedActionHelper.GameActionIn, not during this handler.
            TimedActionHelper.GameActionIn(NavigateToResultsScreen, 0.5f);
        }

        private static void NavigateToResultsScreen()
        {
            // battle over!
            SignalRegistry.Get<StopBattleSignal>().Dispatch();
            // show results screen
            SignalRegistry.Get<ShowPvEResultScreenSignal>().Dispatch();
            // Clearing comes after the results screen is requested; by now
            // FinishPvEBattleRequestCommand has already sent the log's protobuf form to the
            // server.
            SignalRegistry.Get<ClearBattleLogSignal>().Dispatch();
        }

        #endregion
    }
}
