/*
 * Loads every payment configuration once in the constructor into a dictionary keyed by StoreId.
 * Lookups by that key return the stored entry, or log an error and return a default entry.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Balancing.Services.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Balancing.Services
{
    public class PaymentsConfigurationService : BaseService
    {
        private Dictionary<string, PaymentConfigurationVO> paymentConfigs;

        public PaymentsConfigurationService()
        {
            this.paymentConfigs = new Dictionary<string, PaymentConfigurationVO>();
            foreach (PaymentConfigurationVO config in ExternalDependenciesRegistry.Get<IPaymentConfigurationProvider>().LoadPaymentConfigs())
            {
                // Dictionary.Add throws on a duplicate StoreId, so two configs sharing a store id
                // make construction fail.
                this.paymentConfigs.Add(config.StoreId, config);
            }
        }

        /// <summary>
        /// The argument is matched against StoreId.
        /// </summary>
        public PaymentConfigurationVO GetConfigByTag(string packageId)
        {
            PaymentConfigurationVO paymentConfigurationVO = null;
            if (this.paymentConfigs.TryGetValue(packageId, out paymentConfigurationVO))
            {
                return paymentConfigurationVO;
            }

            Log.Error(LogCategory.BALANCING, 1, "[PaymentsConfigurationService] No payment configuration found for id '" + packageId + "'!");
            // A fresh default object is returned rather than null, so callers can read its fields
            // without a null check.
            return new PaymentConfigurationVO();
        }
    }
}
