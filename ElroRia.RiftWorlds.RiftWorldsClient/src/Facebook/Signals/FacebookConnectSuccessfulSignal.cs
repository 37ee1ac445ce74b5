/*
 * A bare signal that ConnectToFacebookCommand dispatches during its account switch.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Signals
{
	public class FacebookConnectSuccessfulSignal : Signal
	{
	}
}
