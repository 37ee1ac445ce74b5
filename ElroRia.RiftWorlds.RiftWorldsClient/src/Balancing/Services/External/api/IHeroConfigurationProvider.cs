/*
 * Contract for a source that returns hero configuration value objects in a dictionary keyed by an
 * int.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api
{
	public interface IHeroConfigurationProvider
	{
		Dictionary<int, HeroConfigurationVO> GetHeroConfigurations();
	}
}
