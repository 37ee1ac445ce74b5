using Core.Payment;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service
{
	/// <summary>
	/// Read-only facade over PaymentsModel, which it fetches from the registry on every call.
	/// GetPaymentsList returns the model's own list instance, so a later SetPackages changes what
	/// the caller holds.
	/// </summary>
	public class PaymentsService : BaseService
	{
		public GamePaymentPackage GetStorePackage(string id)
		{
			return ModelRegistry.Get<PaymentsModel>().GetStorePackage(id);
		}

		public InternalList<GamePaymentPackage> GetPaymentsList()
		{
			return ModelRegistry.Get<PaymentsModel>().paymentPackageList;
		}

		public bool IsPaymentDataAvailable()
		{
			var paymentsList = ModelRegistry.Get<PaymentsModel>().paymentPackageList;
			// False while no packages have been stored, including when the last load was empty.
			return paymentsList != null && paymentsList.Count > 0;
		}
	}
}
