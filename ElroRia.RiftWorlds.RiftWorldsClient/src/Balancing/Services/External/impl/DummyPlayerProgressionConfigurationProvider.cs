/*
 * Acts as an external progression provider that holds no data: each call returns a new, empty
 * dictionary, so every lookup of a player level finds nothing.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl
{
	public class DummyPlayerProgressionConfigurationProvider : ExternalService, IPlayerProgressionConfigurationProvider
	{
		public Dictionary<int, PlayerLevelConfigurationVO> GetPlayerLevelConfigurations()
		{
			return new Dictionary<int, PlayerLevelConfigurationVO>();
		}
	}
}
