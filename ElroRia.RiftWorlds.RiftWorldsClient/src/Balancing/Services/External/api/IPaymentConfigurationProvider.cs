/*
 * Contract for a source that loads every payment configuration record as one array.
 */
using ElroRia.RiftWorlds.Assets.Scripts.Config;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api
{
	public interface IPaymentConfigurationProvider
	{
		PaymentConfigurationVO[] LoadPaymentConfigs();
	}
}
