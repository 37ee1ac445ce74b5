using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Waves.Signals
{
	/// <summary>
	/// SetWavesSignal.
	/// </summary>

	public class SetWavesSignal : Signal<IReadyOnlyList<IWaveEntity>>
	{ }

	/// <summary>
	/// FinishWaveSignal.
	/// </summary>

	public class FinishWaveSignal : Signal
	{ }

	/// <summary>
	/// StartNextWaveSignal.
	/// </summary>

	public class StartNextWaveSignal : Signal
	{ }
}
