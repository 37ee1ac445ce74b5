using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Waves.Signals
{
	/// <summary>
	/// TransitToNextWaveSignal.
	/// </summary>

	public class TransitToNextWaveSignal : Signal
	{}
}
