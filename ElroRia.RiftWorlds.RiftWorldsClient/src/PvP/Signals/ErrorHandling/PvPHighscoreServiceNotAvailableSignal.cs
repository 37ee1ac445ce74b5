/*
 * Signal type with no payload and no members of its own.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.ErrorHandling
{
	public class PvPHighscoreServiceNotAvailableSignal : Signal
	{
	}
}
