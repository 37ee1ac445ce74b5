/*
 * Spawns a helper hero on team 1 from a battle entity configuration. It loads the hero's
 * configuration and creates the hero through HeroSpawnService, which returns its in-game id. It
 * then finds a free spawn zone using the configured cell and the hero's grid columns and rows, and
 * places the hero in that zone. Finally it announces the spawn on HeroSpawnedSignal.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;


namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
	public class SpawnHelperHeroCommand : Command<BattleEntityConfigurationVO>
	{
		public override void Execute(BattleEntityConfigurationVO helperHero)
		{
			// Get hero configuration
			HeroConfigurationVO balancing = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration( helperHero.ConfigurationId );

			// Create hero
			int inGameIdHero = ServiceRegistry.Get<HeroSpawnService>().AddWithBalancingId( helperHero.ConfigurationId, helperHero.Stars, helperHero.Level, Teams.Team1 );

			// Determine spawn cell
			Cell spawnCell = new Cell(helperHero.PosX, helperHero.PosY);
			// The configured cell is only an input here; the hero is placed in whatever zone
			// FindFreeZone returns.
			SpawnZoneVO freeZone = ServiceRegistry.Get<BattleFieldGridService>().FindFreeZone( spawnCell, balancing.Balancing.GridColumns, balancing.Balancing.GridRows, Teams.Team1 );

			// Add hero to grid (occupy free spawn zone)
			SpawnZoneVO spawnedZone = ServiceRegistry.Get<BattleFieldGridService>().AddHeroToGrid( freeZone, inGameIdHero, Teams.Team1 );

			// HeroSpawnedSignal carries a list, so the single spawned zone is wrapped in a
			// one-element list.
			InternalList<SpawnZoneVO> heroesToSpawn = new InternalList<SpawnZoneVO>();
			heroesToSpawn.Add( spawnedZone );

			SignalRegistry<InternalList<SpawnZoneVO>>.Get<ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.HeroSpawnedSignal>().Dispatch( heroesToSpawn );
		}
	}
}
