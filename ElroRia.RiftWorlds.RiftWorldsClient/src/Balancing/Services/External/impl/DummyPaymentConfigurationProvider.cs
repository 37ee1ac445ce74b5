/*
 * Implements the payment configuration provider with no data: each LoadPaymentConfigs call returns
 * a new empty array, so no configurations load.
 */
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl
{
	public class DummyPaymentConfigurationProvider : ExternalService, IPaymentConfigurationProvider
	{
		public PaymentConfigurationVO[] LoadPaymentConfigs()
		{
			return new PaymentConfigurationVO[0];
		}
	}
}
