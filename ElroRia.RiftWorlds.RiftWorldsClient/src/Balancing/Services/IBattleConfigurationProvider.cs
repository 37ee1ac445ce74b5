/*
 * Contract for looking up a single battle or wave configuration by integer id, as
 * InitializeWavesCommand does.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services
{
	public interface IBattleConfigurationProvider
	{
		BattleConfigurationVO GetBattleById(int battleId);

		WaveConfigurationVO GetWaveById(int waveId);
	}
}
