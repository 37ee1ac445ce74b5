/*
 * Declares a signal type that carries no payload.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals
{
	public class PvEProgressDataRequestSignal : Signal
	{
	}
}
