/*
 * Contract for a source that loads all world configurations and all wave configurations as arrays
 * of value objects.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api
{
	public interface IBaseBattleConfigurationProvider
	{
		WorldConfigurationVO[] LoadWorldConfigurations();

		WaveConfigurationVO[] LoadWaveConfigurations();
	}
}
