/*
 * Contract that supplies the rune set configuration records as a single array.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;


namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.api
{
	public interface IRuneSetConfigurationProvider
	{
		RuneSetVO[] GetRuneSetConfigurations();
	}
}
