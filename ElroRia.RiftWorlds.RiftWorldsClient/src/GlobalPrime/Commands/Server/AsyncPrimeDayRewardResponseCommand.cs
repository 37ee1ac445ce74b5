/*
 * Handles a Prime Day reward pushed by the server: the reward is queued on PrimeDayModel, and
 * PrimeDayInfo is refreshed from the same message. Popups are only requested in the Meta
 * application state. In any other state the command waits on ApplicationStateUpdatedSignal and, on
 * reaching Meta, drains the queue one reward at a time.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Commands.Server
{
	public class AsyncPrimeDayRewardResponseCommand : AGameServerMessageCommand<Com.Elroria.Riftworlds.Protobuf.Data.Offers.AsyncPrimeDayRewardsResponse>
	{
		/// <summary>
		/// Spacing between consecutive reward dispatches while draining; at 1, pending rewards go
		/// out at 0, 1, 2 and so on.
		/// </summary>
		private readonly float rewardPopupDisplayDelay = 1f;

		public override void HandleResponse()
		{
			Log.Info(LogCategory.Application, 3, "Prime DAY reward ASYNC received!");
			var primeDayModel = ModelRegistry.Get<PrimeDayModel>();
			RewardVO rewardVO = RewardVO.CreateWithProto(MessageObject.Reward);
			Log.Info(LogCategory.Application, 3, "Reward: " + rewardVO.ToString());
			primeDayModel.AddReward(rewardVO);
			primeDayModel.PrimeDayInfo = PrimeDayInfoVO.CreateWithParams(MessageObject.RemainingTime, MessageObject.ConfigId, MessageObject.BoughtHC, MessageObject.ReceivedCount);
			Log.Info(LogCategory.Application, 3, "Updated Prime Day info: " + primeDayModel.PrimeDayInfo.ToString());
			var applicationStateModel = ModelRegistry.Get<ApplicationStateModel>();
			if (applicationStateModel.ApplicationState != ApplicationStates.Meta)
			{
				SignalRegistry<ApplicationStates>.Get<RiftWorldsClient.Application.Signals.ApplicationStateUpdatedSignal>().AddListener(ShowRewardPopup);
			}
			else
			{
				// Already in Meta, only one reward is dequeued and dispatched, and nothing is
				// rescheduled here.
				SignalRegistry<RewardVO>.Get<PrimeDayRewardReceivedSignal>().Dispatch(primeDayModel.DequeueReward());
			}
		}

		private void ShowRewardPopup(ApplicationStates applicationState)
		{
			// Other state changes are ignored, and the listener stays subscribed until Meta is
			// reached.
			if (applicationState != ApplicationStates.Meta)
			{
				return;
			}
			SignalRegistry<ApplicationStates>.Get<RiftWorldsClient.Application.Signals.ApplicationStateUpdatedSignal>().RemoveListener(ShowRewardPopup);
			EnsureAllRewardsAreShown();
		}

		private void EnsureAllRewardsAreShown()
		{
			PrimeDayModel primeDayModel = ModelRegistry.Get<PrimeDayModel>();
			// The chain ends on the first pass where HasUncollectedRewards reports none; otherwise
			// it dispatches one reward and calls itself again after rewardPopupDisplayDelay.
			if (primeDayModel.HasUncollectedRewards())
			{
				SignalRegistry<RewardVO>.Get<PrimeDayRewardReceivedSignal>().Dispatch(primeDayModel.DequeueReward());
				TimedActionHelper.SystemActionIn(EnsureAllRewardsAreShown, rewardPopupDisplayDelay);
			}
		}
	}
}
