/*
 * Resets the wave model and fills its Waves list with the wave configurations of one battle. Wave
 * ids come from the battle's Waves array and are resolved one by one through the supplied
 * provider, keeping the array's order.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.VOs;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Waves.Commands
{
	public class InitializeWavesCommand : Command<int, IBattleConfigurationProvider>
	{
		public override void Execute(int pveBattleId, IBattleConfigurationProvider battleConfigurationProvider)
		{
			WaveModel waveModel = ModelRegistry.Get<WaveModel>();
			// ReInitialize runs before the battle lookup, so it happens even when the method
			// returns early below.
			waveModel.ReInitialize();

			var currentBattle = battleConfigurationProvider.GetBattleById(pveBattleId);
			// Only a null array is guarded here; an empty array simply adds no waves.
			if (currentBattle.Waves == null)
			{
				Log.Warning(LogCategory.Server, 5, "No waves in pveBattleId: " + pveBattleId);
				return;
			}

			for (int i = 0; i < currentBattle.Waves.Length; i++)
			{
				// For example, a Waves array of {101, 102} adds the configurations for wave 101
				// and then wave 102.
				var waveConfiguration = battleConfigurationProvider.GetWaveById(currentBattle.Waves[i]);
				waveModel.Waves.Add(waveConfiguration);
			}
		}
	}
}
