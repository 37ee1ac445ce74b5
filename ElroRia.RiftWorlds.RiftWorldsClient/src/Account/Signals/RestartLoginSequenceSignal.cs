/*
 * A payload-free signal type, visible only inside this assembly.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals
{
	internal class RestartLoginSequenceSignal : Signal
	{}
}
