/*
 * Records that a prime popup has been shown by setting PopupDisplayStatus to Displayed on the
 * model that matches the given prime type.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Commands.Flow
{
	public class PrimePopupDisplayedCommand : Command<PrimeTypes>
	{
		public override void Execute(PrimeTypes type)
		{
			Model.BasePrimeModel basePrimeModel = null;
			var primeType = type;
			// GlobalPrimeDay uses PrimeDayModel and GlobalPrimeTime uses PrimeTimeModel; any other
			// type returns before the still-null model is touched.
			if (primeType != PrimeTypes.GlobalPrimeDay)
			{
				if (primeType != PrimeTypes.GlobalPrimeTime)
				{
					return;
				}
				basePrimeModel = ModelRegistry.Get<PrimeTimeModel>();
			}
			else
			{
				basePrimeModel = ModelRegistry.Get<PrimeDayModel>();
			}
			// Both models share BasePrimeModel, so this one assignment serves either type.
			basePrimeModel.PopupDisplayStatus = PrimePopupDisplayStates.Displayed;
		}
	}
}
