/*
 * Records that the Prime popup for one prime type counts as displayed, by setting
 * PopupDisplayStatus on the matching model. The activation commands dispatch it for players below
 * the PrimeActivation gate, so the popup is never shown to them.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Commands.Flow
{
	/// <summary>
	/// Command responsible for updating the model => popup was displayed.
	/// </summary>
	internal class PrimePopupDisplayedCommand : Command<PrimeTypes>
	{
		public override void Execute(PrimeTypes type)
		{
			BasePrimeModel primeModel;
			switch (type)
			{
				case PrimeTypes.GlobalPrimeDay:
					primeModel = ModelRegistry.Get<PrimeDayModel>();
					break;
				case PrimeTypes.GlobalPrimeTime:
					primeModel = ModelRegistry.Get<PrimeTimeModel>();
					break;
				// Any other prime type has no model here, so the command leaves everything
				// unchanged.
				default:
					return;
			}

			primeModel.PopupDisplayStatus = PrimePopupDisplayStates.Displayed;
		}
	}
}
