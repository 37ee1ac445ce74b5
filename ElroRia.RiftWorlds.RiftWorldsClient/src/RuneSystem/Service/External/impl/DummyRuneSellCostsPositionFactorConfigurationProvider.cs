/*
 * Implements IRuneSellCostsPositionFactorConfigurationProvider with a fresh zero-length array per
 * call, so callers get no position factor entries and never null.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.impl
{
	public class DummyRuneSellCostsPositionFactorConfigurationProvider : ExternalService, IRuneSellCostsPositionFactorConfigurationProvider
	{
		public RuneSellCostsPositionFactorVO[] GetRuneSellCostsPositionFactorConfigurations()
		{
			return new RuneSellCostsPositionFactorVO[0];
		}
	}
}
