/*
 * Implements IRuneSetConfigurationProvider with a new empty array on each call, so no rune sets
 * are provided.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.impl
{
	public class DummyRuneSetConfigurationProvider : ExternalService, IRuneSetConfigurationProvider
	{
		public RuneSetVO[] GetRuneSetConfigurations()
		{
			return new RuneSetVO[0];
		}
	}
}
