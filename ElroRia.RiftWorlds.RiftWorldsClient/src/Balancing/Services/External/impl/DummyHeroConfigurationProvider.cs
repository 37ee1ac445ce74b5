using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl
{
	public class DummyHeroConfigurationProvider : ExternalService, IHeroConfigurationProvider
	{
		/// <summary>
		/// A fresh empty dictionary on each call, so nothing added to it is kept.
		/// </summary>
		public Dictionary<int, HeroConfigurationVO> GetHeroConfigurations()
		{
			return new Dictionary<int, HeroConfigurationVO>();
		}
	}
}
