/*
 * Implements IRuneUnequipCostsConfigurationProvider by returning a fresh zero-length array per
 * call, so callers receive no unequip cost entries.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.impl
{
	public class DummyRuneUnequipCostsConfigurationProvider : ExternalService, IRuneUnequipCostsConfigurationProvider
	{
		public RuneUnequipCostVO[] GetRuneUnequipCostsConfigurations()
		{
			return new RuneUnequipCostVO[0];
		}
	}
}
