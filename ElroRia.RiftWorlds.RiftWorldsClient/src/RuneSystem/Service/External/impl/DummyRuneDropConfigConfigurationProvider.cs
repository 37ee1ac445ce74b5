/*
 * Implements IRuneDropConfigConfigurationProvider by returning a new empty array on each call, so
 * consumers see no rune drop configurations.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.impl
{
	public class DummyRuneDropConfigConfigurationProvider : ExternalService, IRuneDropConfigConfigurationProvider
	{
		public RuneDropConfigVO[] GetRuneDropConfigConfigurations()
		{
			return new RuneDropConfigVO[0];
		}
	}
}
