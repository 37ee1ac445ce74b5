/*
 * Parameterless signal type with no members; it carries no payload when dispatched.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Server.Signals
{
	public class EvolveHeroResponseSignal : Signal
	{
	}
}
