/*
 * Handles the server's Prime Time offer message. It builds a PrimeTimeInfoVO from the remaining
 * time and premium bonus, stores it on PrimeTimeModel, then dispatches ActivatePrimeTimeSignal to
 * start the activation flow.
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
	/// Responsible for handling the "core prime time event response" message.
	/// </summary>
	internal class AsyncCorePrimeTimeResponseCommand : AGameServerMessageCommand<PrimeOfferResponseMsg>
	{
		public override void HandleResponse()
		{
			Log.Info(LogCategory.Prime, "Prime TIME activation request received! Remaining time: " + MessageObject.RemainingTime);

			PrimeTimeInfoVO primeInfo = PrimeTimeInfoVO.CreateWithRemainingTimeAndBonus(MessageObject.RemainingTime, MessageObject.BonusPremium);
			PrimeTimeModel primeTimeModel = ModelRegistry.Get<PrimeTimeModel>();
			// The info is stored before the signal is dispatched. Anything reacting to
			// ActivatePrimeTimeSignal therefore finds the new remaining time and bonus on the
			// model.
			primeTimeModel.PrimeTimeInfo = primeInfo;

			Log.Info(LogCategory.Prime, "Prime Time info: " + primeInfo);
			SignalRegistry.Get<ActivatePrimeTimeSignal>().Dispatch();
		}
	}
}
