/*
 * Implements IRuneSellCostsStarGradeFactorConfigurationProvider with a new zero-length array per
 * call, so callers get no star grade factors and never null.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.impl
{
	public class DummyRuneSellCostsStarGradeFactorConfigurationProvider : ExternalService, IRuneSellCostsStarGradeFactorConfigurationProvider
	{
		public RuneSellCostsStarGradeFactorVO[] GetRuneSellCostsStarGradeFactorConfigurations()
		{
			return new RuneSellCostsStarGradeFactorVO[0];
		}
	}
}
