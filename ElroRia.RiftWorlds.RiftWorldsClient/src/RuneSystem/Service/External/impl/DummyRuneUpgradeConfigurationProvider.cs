/*
 * Implements IRuneUpgradeConfigurationProvider by returning a newly constructed
 * RuneUpgradeConfigurationVO with the defaults of its parameterless constructor.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.impl
{
	public class DummyRuneUpgradeConfigurationProvider : ExternalService, IRuneUpgradeConfigurationProvider
	{
		public RuneUpgradeConfigurationVO GetRuneUpgradeConfiguration()
		{
			return new RuneUpgradeConfigurationVO();
		}
	}
}
