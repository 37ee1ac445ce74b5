/*
 * Signal type whose payload is an RVector2 together with a long.
 */
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
	public class HeroDragEndedSignal : Signal<RVector2, long>
	{
	}
}
