/*
 * Contract that supplies every rune drop configuration record as a single array.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;


namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.api
{
	public interface IRuneDropConfigConfigurationProvider
	{
		RuneDropConfigVO[] GetRuneDropConfigConfigurations();
	}
}
