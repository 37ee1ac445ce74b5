/*
 * Receives the loaded payment packages, stores them in PaymentsModel ordered by position, and
 * dispatches PaymentsInitializedSignal in both the null and the normal path. Listeners waiting on
 * payment initialization therefore continue even when no packages arrived; the model is then left
 * unchanged.
 */
using System.Collections.Generic;
using Core.Payment;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Commands
{
	internal class PaymentPackagesLoadedCommand : Command<List<GamePaymentPackage>>
	{
		public override void Execute(List<GamePaymentPackage> packages)
		{
			if (packages == null)
			{
				Log.Warning(LogCategory.PAYMENTS, 1, "Null packages. User will not be able to purchase.");
				SignalRegistry.Get<PaymentsInitializedSignal>().Dispatch();
				return;
			}

			var paymentsModel = ModelRegistry.Get<PaymentsModel>();
			// Sorts in place, descending by PackagePosition. SetPackages walks the list backwards,
			// so positions 1,3,2 become 3,2,1 here and 1,2,3 in the model's list.
			packages.Sort((a, b) => { return b.PackagePosition.CompareTo(a.PackagePosition); });
			paymentsModel.SetPackages(packages);
			
			SignalRegistry.Get<PaymentsInitializedSignal>().Dispatch();
		}
	}
}
