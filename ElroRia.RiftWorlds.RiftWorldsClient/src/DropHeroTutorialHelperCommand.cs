/*
 * Places every hero the battle service reports as available onto the Team1 grid for the tutorial.
 * For each hero id, it spawns an instance, reads that instance's balancing grid size and searches
 * for a free zone from the tutorial's second spawn cell. It then assigns the hero id to the zone,
 * adds the instance to the grid and dispatches HeroSpawnedSignal. Each hero gets its own signal.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
	public class DropHeroTutorialHelperCommand : Command
	{
		public override void Execute()
		{
			long accountId = ModelRegistry.Get<AccountModel>().AccountVO.Id;
			var availableHeroes = ServiceRegistry.Get<BattleService>().GetAvailableHeroIds();

			for (int i = 0; i < availableHeroes.Count; i++)
			{
				long heroId = availableHeroes[i];
				// The returned instance id is the key used both to fetch the spawned entity and to
				// register it on the grid.
				int instanceId = ServiceRegistry.Get<HeroSpawnService>().AddWithHeroId(heroId, Teams.Team1, -1);
				IBalanceEntity hero = ServiceRegistry.Get<HeroSpawnService>().GetHero<IBalanceEntity>(instanceId);

				var balancingConfig = hero.Configuration.Balancing;
				// The same start cell is requested for every hero, and each search runs only after
				// the previous hero has been added to the grid.
				var cellToSpawnHeroesOn = ServiceRegistry.Get<TutorialConfigurationService>().GetSecondHeroSpawnPosition();
				SpawnZoneVO freeZone =
					ServiceRegistry.Get<BattleFieldGridService>().FindFreeZone(cellToSpawnHeroesOn, balancingConfig.GridColumns, balancingConfig.GridRows, Teams.Team1);
				freeZone.HeroId = heroId;
				// The list holds only the zone returned for this hero, so listeners receive one
				// zone per dispatch.
				var signalList = new InternalList<SpawnZoneVO> { ServiceRegistry.Get<BattleFieldGridService>().AddHeroToGrid(freeZone, instanceId, Teams.Team1) };
				SignalRegistry<InternalList<SpawnZoneVO>>.Get<HeroSpawnedSignal>().Dispatch(signalList);

			}
		}
	}
}
