/*
 * Resets the wave model and loads it with the wave configurations given by the caller instead of
 * looking them up by battle id. The list's order is kept.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Waves.Commands
{
	public class OverrideWavesCommand : Command<List<WaveConfigurationVO>>
	{
		public override void Execute(List<WaveConfigurationVO> waveConfiguration)
		{
			WaveModel waveModel = ModelRegistry.Get<WaveModel>();
			waveModel.ReInitialize();

			for (int i = 0; i < waveConfiguration.Count; i++)
			{
				// The same configuration objects are added, not copies; an empty list leaves Waves
				// with nothing added after the reset.
				waveModel.Waves.Add(waveConfiguration[i]);
			}
		}
	}
}
