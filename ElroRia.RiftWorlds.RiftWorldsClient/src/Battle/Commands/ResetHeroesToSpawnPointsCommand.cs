/*
 * Moves every living hero of the first team back to the spawn location of its zone, then announces
 * the change once. Each hero's zone comes from the grid service by in-game id and team. The spawn
 * location for that zone then becomes the hero's new position.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
	public class ResetHeroesToSpawnPointsCommand : Command
	{
		public override void Execute()
		{
			// Only Team1 is handled; heroes of any other team keep their positions.
			Teams team = Teams.Team1;
			BattleFieldGridService battleFieldGridService = ServiceRegistry.Get<BattleFieldGridService>();
			InternalList<HeroAdapter> spawnedHeroes = ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroes<HeroAdapter>(team);
			for (int i = 0; i < spawnedHeroes.Count; i++)
			{
				HeroAdapter heroAdapter = spawnedHeroes[i];
				// Dead heroes are skipped and keep their last position.
				if (heroAdapter.IsAlive)
				{
					SpawnZoneVO zone = battleFieldGridService.GetZoneFromHero(heroAdapter.InGameId, team);
					heroAdapter.UpdatePosition(battleFieldGridService.GetSpawnLocation(zone));
				}
			}
			// Dispatched once after the loop, even when no hero moved, so listeners refresh in one
			// pass.
			SignalRegistry.Get<HeroPositionsUpdatedSignal>().Dispatch();
		}
	}
}
