/*
 * A signal with no data, asking to go to the playground.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Playground.Signals
{
	public class GoToPlaygroundSignal : Signal
	{
		public GoToPlaygroundSignal ()
		{

		}
	}
}
