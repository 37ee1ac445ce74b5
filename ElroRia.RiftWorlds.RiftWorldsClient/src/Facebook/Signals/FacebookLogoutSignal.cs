/*
 * A payload-free signal type with no members of its own.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Signals
{
	public class FacebookLogoutSignal : Signal
	{ }
}
