/*
 * Supplies quest configuration value objects in a mutable dictionary keyed by an integer.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.Services.External.api
{
	public interface IQuestConfigurationProvider
	{
		Dictionary<int, QuestConfigurationVO> GetQuestConfigurations();
	}
}
