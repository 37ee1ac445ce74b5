/*
 * Handles a Prime Day reward message. The reward is queued on PrimeDayModel, and the Prime Day
 * info is refreshed from the same message. In the Meta state one reward is dequeued and announced
 * at once through PrimeDayRewardReceivedSignal, which opens the reward message box. In any other
 * state, ShowRewardPopup waits on ApplicationStateUpdatedSignal until Meta is entered.
 * EnsureAllRewardsAreShown then drains the queue, one reward per rewardPopupDisplayDelay.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Offers;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Commands.Server
{
	/// <summary>
	/// Responsible for displaying the "Prime Day" reward popup once you obtain a reward.
	/// </summary>
	internal class AsyncPrimeDayRewardResponseCommand : AGameServerMessageCommand<AsyncPrimeDayRewardsResponse>
	{
		/// <summary>
		/// This is the pause between consecutive reward popups while queued rewards are shown after
		/// entering Meta.
		/// </summary>
		private const float rewardPopupDisplayDelay = 1f;

		public override void HandleResponse()
		{
			Log.Info(LogCategory.Prime, "Prime DAY reward ASYNC received!");

			PrimeDayModel primeDayModel = ModelRegistry.Get<PrimeDayModel>();

			RewardVO reward = RewardVO.CreateWithProto(MessageObject.Reward);
			Log.Info(LogCategory.Prime, "Reward: " + reward);
			// The reward is queued before either branch, so rewards that arrive outside Meta pile
			// up in the model until they can be shown.
			primeDayModel.AddReward(reward);

			PrimeDayInfoVO primeInfo = PrimeDayInfoVO.CreateWithParams(MessageObject.RemainingTime, MessageObject.ConfigId, MessageObject.BoughtHC, MessageObject.ReceivedCount);
			primeDayModel.PrimeDayInfo = primeInfo;

			Log.Info(LogCategory.Prime, "Updated Prime Day info: " + primeDayModel.PrimeDayInfo);

			ApplicationStateModel applicationState = ModelRegistry.Get<ApplicationStateModel>();
			// Each message received outside Meta adds ShowRewardPopup as a listener again.
			if (applicationState.ApplicationState != ApplicationStates.Meta)
			{
				SignalRegistry<ApplicationStates>.Get<ApplicationStateUpdatedSignal>().AddListener(ShowRewardPopup);
			}
			else
			{
				SignalRegistry<RewardVO>.Get<PrimeDayRewardReceivedSignal>().Dispatch(primeDayModel.DequeueReward());
			}
		}

		private void ShowRewardPopup(ApplicationStates applicationState)
		{
			// Transitions into other states are ignored, and the listener stays registered until
			// Meta is reached.
			if (applicationState != ApplicationStates.Meta)
			{
				return;
			}
			SignalRegistry<ApplicationStates>.Get<ApplicationStateUpdatedSignal>().RemoveListener(ShowRewardPopup);
			EnsureAllRewardsAreShown();
		}

		private void EnsureAllRewardsAreShown()
		{
			PrimeDayModel primeDayModel = ModelRegistry.Get<PrimeDayModel>();
			if (primeDayModel.HasUncollectedRewards())
			{
				SignalRegistry<RewardVO>.Get<PrimeDayRewardReceivedSignal>().Dispatch(primeDayModel.DequeueReward());
				// The method reschedules itself after each dequeue and stops when the queue is
				// empty. With three queued rewards, popups go out at 0, 1 and 2 delays, and a
				// fourth run finds none.
				TimedActionHelper.SystemActionIn(EnsureAllRewardsAreShown, rewardPopupDisplayDelay);
			}
		}
	}
}
