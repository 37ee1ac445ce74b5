/*
 * Contract that supplies the rune sell-cost star grade factor records as a single array.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;


namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.api
{
	public interface IRuneSellCostsStarGradeFactorConfigurationProvider
	{
		RuneSellCostsStarGradeFactorVO[] GetRuneSellCostsStarGradeFactorConfigurations();
	}
}
