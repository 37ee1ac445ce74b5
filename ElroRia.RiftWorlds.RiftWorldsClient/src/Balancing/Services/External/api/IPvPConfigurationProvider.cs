/*
 * Battle configuration source that adds one PvP configuration getter to the inherited world and
 * wave loading.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api
{
	public interface IPvPConfigurationProvider : IBaseBattleConfigurationProvider
	{
		PvPConfigurationVO GetPvPConfiguration();
	}
}
