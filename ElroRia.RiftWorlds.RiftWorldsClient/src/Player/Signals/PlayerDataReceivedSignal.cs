/*
 * Parameterless signal dispatched after received player data has been applied.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals
{
	public class PlayerDataReceivedSignal : Signal
	{
	}
}
