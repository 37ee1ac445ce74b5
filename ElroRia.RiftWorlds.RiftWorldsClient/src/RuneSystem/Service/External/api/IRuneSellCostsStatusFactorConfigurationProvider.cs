/*
 * Contract that supplies the rune sell-cost status factor records as a single array.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;


namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.api
{
	public interface IRuneSellCostsStatusFactorConfigurationProvider
	{
		RuneSellCostsStatusFactorVO[] GetRuneSellCostsStatusFactorConfigurations();
	}
}
