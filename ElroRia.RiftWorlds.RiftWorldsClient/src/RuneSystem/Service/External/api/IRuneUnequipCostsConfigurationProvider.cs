/*
 * Contract that supplies the rune unequip cost records as a single array.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;


namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.api
{
	public interface IRuneUnequipCostsConfigurationProvider
	{
		RuneUnequipCostVO[] GetRuneUnequipCostsConfigurations();
	}
}
