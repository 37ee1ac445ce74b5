/*
 * Carries a long hero id, the type UpdateHeroStatsCommand executes with.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals
{
	public class UpdateHeroStatsSignal : Signal<long>
	{
	}
}
