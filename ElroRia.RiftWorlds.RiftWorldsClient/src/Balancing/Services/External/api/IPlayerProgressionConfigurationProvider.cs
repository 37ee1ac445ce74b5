/*
 * Contract for a source that returns player level configurations in a dictionary keyed by an int.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api
{
	public interface IPlayerProgressionConfigurationProvider
	{
		Dictionary<int, PlayerLevelConfigurationVO> GetPlayerLevelConfigurations();
	}
}
