/*
 * Implements IRuneSellCostsStatusFactorConfigurationProvider by returning a fresh empty array each
 * call, so callers see no status factor entries.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.impl
{
	public class DummyRuneSellCostsStatusFactorConfigurationProvider : ExternalService, IRuneSellCostsStatusFactorConfigurationProvider
	{
		public RuneSellCostsStatusFactorVO[] GetRuneSellCostsStatusFactorConfigurations()
		{
			return new RuneSellCostsStatusFactorVO[0];
		}
	}
}
