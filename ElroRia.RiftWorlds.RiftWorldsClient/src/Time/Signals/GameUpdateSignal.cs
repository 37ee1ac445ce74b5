/*
 * Signal with no payload arguments; listeners get only the notification.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Time.Signals
{
	public class GameUpdateSignal : Signal { }
}
