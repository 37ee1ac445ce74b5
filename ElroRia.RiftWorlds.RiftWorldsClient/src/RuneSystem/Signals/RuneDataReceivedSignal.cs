using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals
{
	/// <summary>
	/// Raised once rune data has been received. It carries no payload.
	/// </summary>
	public class RuneDataReceivedSignal : Signal
	{
	}
}
