/*
 * Implements IRuneSellCostsSetConfigurationProvider by returning a new empty array each call, so
 * callers receive no sell cost set entries.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.impl
{
	public class DummyRuneSellCostsSetConfigurationProvider : ExternalService, IRuneSellCostsSetConfigurationProvider
	{
		public RuneSellCostsSetVO[] GetRuneSellCostsSetConfigurations()
		{
			return new RuneSellCostsSetVO[0];
		}
	}
}
