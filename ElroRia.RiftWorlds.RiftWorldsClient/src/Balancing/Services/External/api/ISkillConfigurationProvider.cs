/*
 * Contract for skill configurations kept in a dictionary keyed by int, with a separate
 * EnsureLoaded step for loading them.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;


namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api
{
	public interface ISkillConfigurationProvider
	{
		Dictionary<int, SkillConfigurationVO> GetSkillConfigurations();
		void EnsureLoaded();
	}
}
