using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
	/// <summary>
	/// Carries no payload.
	/// </summary>
	public class BattleStartSignal : Signal
	{
	}
}
