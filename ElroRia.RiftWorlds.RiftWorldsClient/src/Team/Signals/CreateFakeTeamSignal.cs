/*
 * Signal without arguments; listeners receive only the notification itself.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals
{
	public class CreateFakeTeamSignal : Signal { }
}
