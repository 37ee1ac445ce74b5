/*
 * Sets up the wave feature by registering one WaveModel instance in the model registry and four
 * signals in the signal registry. SetWavesSignal, FinishWaveSignal and StartNextWaveSignal are
 * each paired with a command. TransitToNextWaveSignal is bound without a command.
 */
using System.Runtime.CompilerServices;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Signals;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Waves.Config
{
	/// <summary>
	/// WavesConfigEntry
	/// </summary>
		
			
	internal class WavesConfigEntry : GameConfigEntry
	{		
		public override void SetupModelBindings()
		{
			ModelRegistry.Bind<WaveModel>(new WaveModel());
		}

		public override void SetupSignalCommandBindings()
		{
			SignalRegistry<IReadyOnlyList<IWaveEntity>>.Bind(new SetWavesSignal(), new SetWavesCommand());
			SignalRegistry.Bind(new FinishWaveSignal(), new WaveFinishedCommand());
			SignalRegistry.Bind(new TransitToNextWaveSignal());
			SignalRegistry.Bind(new StartNextWaveSignal(), new StartNextWaveCommand());
		}
	}	
}
