/*
 * Handles the server's AsyncPrimeDayResponse. It builds a PrimeDayInfoVO from RemainingTime,
 * ConfigId, BoughtHC and ReceivedCount, stores it on PrimeDayModel in place of any earlier info,
 * and dispatches ActivatePrimeDaySignal.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Commands.Server
{
	public class AsyncPrimeDayResponseCommand : AGameServerMessageCommand<Com.Elroria.Riftworlds.Protobuf.Data.Offers.AsyncPrimeDayResponse>
	{
		public override void HandleResponse()
		{
			Log.Info(LogCategory.Application, 3, "Prime DAY activation request received! Remaining time: " + MessageObject.RemainingTime);
			PrimeDayInfoVO primeDayInfoVO = PrimeDayInfoVO.CreateWithParams(MessageObject.RemainingTime, MessageObject.ConfigId, MessageObject.BoughtHC, MessageObject.ReceivedCount);
			var primeDayModel = ModelRegistry.Get<PrimeDayModel>();
			// Set before the dispatch, so the activation that follows works from this response's
			// values.
			primeDayModel.PrimeDayInfo = primeDayInfoVO;
			Log.Info(LogCategory.Application, 3, "Prime Day info: " + primeDayInfoVO.ToString());
			SignalRegistry.Get<ActivatePrimeDaySignal>().Dispatch();
		}
	}
}
