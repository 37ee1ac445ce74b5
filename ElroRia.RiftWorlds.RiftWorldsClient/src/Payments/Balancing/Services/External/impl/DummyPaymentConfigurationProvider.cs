/*
 * Acts as a payment configuration source that has no entries. Each LoadPaymentConfigs call returns
 * a new empty array, so callers get zero entries rather than null.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Balancing.Services.External.impl
{
    public class DummyPaymentConfigurationProvider : ExternalService, IPaymentConfigurationProvider
    {
        public PaymentConfigurationVO[] LoadPaymentConfigs()
        {
            return new PaymentConfigurationVO[] { };
        }
    }
}
