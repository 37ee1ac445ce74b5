/*
 * Handles the server's PrimeOfferResponseMsg. It builds a PrimeTimeInfoVO from the remaining time
 * and BonusPremium, replaces the PrimeTimeModel's info with it, and dispatches
 * ActivatePrimeTimeSignal.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Commands.Server
{
	public class AsyncCorePrimeTimeResponseCommand : AGameServerMessageCommand<Com.Elroria.Riftworlds.Protobuf.Data.Offers.PrimeOfferResponseMsg>
	{
		public override void HandleResponse()
		{
			Log.Info(LogCategory.Application, 3, "Prime TIME activation request received! Remaining time: " + MessageObject.RemainingTime);
			PrimeTimeInfoVO primeTimeInfoVO = PrimeTimeInfoVO.CreateWithRemainingTimeAndBonus(MessageObject.RemainingTime, MessageObject.BonusPremium);
			PrimeTimeModel primeTimeModel = ModelRegistry.Get<PrimeTimeModel>();
			// Stored before the dispatch, so whatever runs on ActivatePrimeTimeSignal reads the
			// new remaining time and bonus rather than the previous ones.
			primeTimeModel.PrimeTimeInfo = primeTimeInfoVO;
			Log.Info(LogCategory.Application, 3, "Prime Time info: " + primeTimeInfoVO.ToString());
			SignalRegistry.Get<ActivatePrimeTimeSignal>().Dispatch();
		}
	}
}
