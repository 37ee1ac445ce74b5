/*
 * Loads payment configurations as a PaymentConfigurationVO array.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Balancing.Services.External.api
{
    public interface IPaymentConfigurationProvider
    {
        PaymentConfigurationVO[] LoadPaymentConfigs();
    }
}
