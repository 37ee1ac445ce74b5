/*
 * Contract that returns one rune upgrade configuration object rather than an array.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;


namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.api
{
	public interface IRuneUpgradeConfigurationProvider
	{
		RuneUpgradeConfigurationVO GetRuneUpgradeConfiguration();
	}
}
