/*
 * Signal carrying an int and a long as its two payload arguments.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals
{
	public class TeamLeaderAssignedSignal : Signal<int, long> { }
}
