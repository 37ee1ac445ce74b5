/*
 * Declares a signal type that takes no parameters and adds no members.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals {
	public class GoToBattlefieldSignal : Signal {
	}
}
