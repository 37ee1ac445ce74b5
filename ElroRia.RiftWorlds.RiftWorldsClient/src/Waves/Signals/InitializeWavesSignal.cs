/*
 * Signal type carrying a battle id and a battle configuration provider, matching
 * InitializeWavesCommand's Execute parameters.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Waves.Signals
{
	public class InitializeWavesSignal : Signal<int, IBattleConfigurationProvider>
	{
	}
}
