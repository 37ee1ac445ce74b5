/*
 * Handles the server's Prime Day message. It builds a PrimeDayInfoVO from the remaining time,
 * config id, BoughtHC and received count, stores it on PrimeDayModel, and then dispatches
 * ActivatePrimeDaySignal.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Offers;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Commands.Server
{
	/// <summary>
	/// Responsible for handling the "prime day response" message.
	/// This is the answer given by the server for "core prime day" requests.
	/// </summary>
	internal class AsyncPrimeDayResponseCommand : AGameServerMessageCommand<AsyncPrimeDayResponse>
	{
		public override void HandleResponse()
		{
			Log.Info(LogCategory.Prime, "Prime DAY activation request received! Remaining time: " + MessageObject.RemainingTime);

			PrimeDayInfoVO primeInfo = PrimeDayInfoVO.CreateWithParams(MessageObject.RemainingTime, MessageObject.ConfigId, MessageObject.BoughtHC, MessageObject.ReceivedCount);
			PrimeDayModel primeDayModel = ModelRegistry.Get<PrimeDayModel>();
			// The model is written first, so the activation flow triggered by the signal below
			// works with this info and not the previous one.
			primeDayModel.PrimeDayInfo = primeInfo;

			Log.Info(LogCategory.Prime, "Prime Day info: " + primeInfo);
			SignalRegistry.Get<ActivatePrimeDaySignal>().Dispatch();
		}
	}
}
