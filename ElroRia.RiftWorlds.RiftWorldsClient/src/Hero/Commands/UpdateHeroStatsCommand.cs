/*
 * Forwards a long hero id to HeroStatsService.UpdateHeroStats; the command holds no state and does
 * nothing else.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Commands
{
	public class UpdateHeroStatsCommand : Command<long>
	{
		public override void Execute(long heroId)
		{
			ServiceRegistry.Get<HeroStatsService>().UpdateHeroStats(heroId);
		}
	}
}
