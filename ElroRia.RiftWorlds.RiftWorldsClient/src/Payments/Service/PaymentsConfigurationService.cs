/*
 * Indexes payment configurations by store id. The constructor loads every configuration once from
 * the registered IPaymentConfigurationProvider. GetConfigByTag looks up a package id among those
 * store ids. When nothing matches, it logs an error and returns a new default configuration
 * instead of null.
 */
using System.Collections.Generic;

using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service
{
	public class PaymentsConfigurationService : BaseService
	{
		Dictionary<string, PaymentConfigurationVO> paymentConfigs;

		public PaymentsConfigurationService()
		{
			paymentConfigs = new Dictionary<string, PaymentConfigurationVO>();
			PaymentConfigurationVO[] loadedConfigs = ExternalDependenciesRegistry.Get<IPaymentConfigurationProvider>().LoadPaymentConfigs();
			foreach (PaymentConfigurationVO config in loadedConfigs)
			{
				// Dictionary.Add throws on a duplicate StoreId, so two configs sharing one store
				// id make construction fail.
				paymentConfigs.Add(config.StoreId, config);
			}
		}


		public PaymentConfigurationVO GetConfigByTag(string packageId)
		{
			PaymentConfigurationVO config;
			if (paymentConfigs.TryGetValue(packageId, out config))
				return config;

			Log.Error(LogCategory.Gameplay, 1, string.Format("[PaymentsConfigurationService] No payment configuration found for id '{0}'!", packageId));
			return new PaymentConfigurationVO();
		}
	}
}
