/*
 * Signal type carrying a list of wave configurations, matching the parameter of
 * OverrideWavesCommand.Execute.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Waves.Signals
{
	public class OverrideWavesSignal : Signal<List<WaveConfigurationVO>>
	{
	}
}
