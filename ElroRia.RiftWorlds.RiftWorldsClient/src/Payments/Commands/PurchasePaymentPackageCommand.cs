/*
 * Forwards a purchase for the given package id straight to the registered payments provider, doing
 * no validation or lookup itself.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Commands
{
	internal class PurchasePaymentPackageCommand : Command<string>
	{
		public override void Execute(string packageId)
		{
			ExternalDependenciesRegistry.Get<IPaymentsProvider>().PurchaseItem(packageId);
		}
	}
}
