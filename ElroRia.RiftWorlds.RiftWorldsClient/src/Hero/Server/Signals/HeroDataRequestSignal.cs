/*
 * Signal type whose payload is an InternalList of long values.
 */
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Server.Signals
{
	public class HeroDataRequestSignal : Signal<InternalList<long>>
	{
	}
}
