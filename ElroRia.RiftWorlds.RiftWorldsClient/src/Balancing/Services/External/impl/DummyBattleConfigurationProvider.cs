using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl
{
	public class DummyBattleConfigurationProvider : ExternalService, IPvEConfigurationProvider, IPvPConfigurationProvider, IBaseBattleConfigurationProvider
	{
		public WorldConfigurationVO[] LoadWorldConfigurations()
		{
			return new WorldConfigurationVO[0];
		}

		public WaveConfigurationVO[] LoadWaveConfigurations()
		{
			return new WaveConfigurationVO[0];
		}

		public PvPConfigurationVO GetPvPConfiguration()
		{
			// The PvP settings come back as a fresh default-constructed object on each call.
			return new PvPConfigurationVO();
		}
	}
}
