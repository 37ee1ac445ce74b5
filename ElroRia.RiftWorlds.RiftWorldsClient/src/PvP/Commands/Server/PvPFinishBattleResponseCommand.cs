/*
 * Handles the server's FinishPvPBattleResponse. It builds a result VO from the new rank and reward
 * in the message and from the rank held in PvPProgressModel, stores the new rank there, and keeps
 * the result in PvPRuntimeModel. It then switches the application state to Meta. After a quit, it
 * stops the battle, opens the meta scene with the post-mortem dialog and clears the battle log at
 * once. For any other outcome, the same stop and clear happen in NavigateToResultsScreen after a
 * timed delay.
 */
using Com.Elroria.Riftworlds.Protobuf.Battle;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using System;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Server
{
	class PvPFinishBattleResponseCommand : AGameServerMessageCommand<FinishPvPBattleResponse>
	{
		public override void HandleResponse()
		{
			PvPBattleResultVO pvpBattleResult = new PvPBattleResultVO();
			pvpBattleResult.CurrentPlayerRank = PvPRankVO.CreateWithProto(MessageObject.PlayerRank);
			pvpBattleResult.Reward = RewardVO.CreateWithProto(MessageObject.Reward);
			PvPProgressModel progressModel = ModelRegistry.Get<PvPProgressModel>();
			// The previous rank must be read before the next line overwrites Progress.Rank; in the
			// other order both ranks in the result would equal the new one.
			pvpBattleResult.PreviousPlayerRank = PvPRankVO.CreateWithPvPRankVO(progressModel.Progress.Rank);
			progressModel.Progress.Rank = pvpBattleResult.CurrentPlayerRank;
			PvPRuntimeModel runtimeModel = ModelRegistry.Get<PvPRuntimeModel>();	
			runtimeModel.BattleResult = pvpBattleResult;

            SignalRegistry<ApplicationStates>.Get<UpdateApplicationStateSignal>().Dispatch(ApplicationStates.Meta);

			// A quit skips the results screen and the delay.
			if(runtimeModel.BattleOutcome == PvPBattleOutcomes.Quit)
			{
				SignalRegistry.Get<StopBattleSignal>().Dispatch();
				OpenSceneSignal openSceneSignal = SignalRegistry<SceneNames, TransitionContext>.Get<OpenSceneSignal>();

				GoToDialogContext goToDialogContext = new GoToDialogContext(DialogNames.POST_MORTEM, new TransitionContext(false));
				
				openSceneSignal.Dispatch(SceneNames.META, goToDialogContext);
				
				ClearBattleLogSignal clearBattleLogSignal = SignalRegistry.Get<ClearBattleLogSignal>();
				clearBattleLogSignal.Dispatch();
			}
			else
			{
				// The delay of 2.0 is passed to TimedActionHelper.
				TimedActionHelper.GameActionIn(NavigateToResultsScreen, 2.0f);
			}
		}
		
		/// <summary>
		/// Runs the same stop-battle and clear-log steps as the quit path, but shows the PvP result
		/// screen instead of opening the meta scene.
		/// </summary>
		private void NavigateToResultsScreen()
		{
			SignalRegistry.Get<StopBattleSignal>().Dispatch();

			ShowPvPResultScreenSignal showPvPResultScreenSignal = SignalRegistry.Get<ShowPvPResultScreenSignal>();
			showPvPResultScreenSignal.Dispatch();				

			ClearBattleLogSignal clearBattleLogSignal = SignalRegistry.Get<ClearBattleLogSignal>();
			clearBattleLogSignal.Dispatch();
		}
	}
}
