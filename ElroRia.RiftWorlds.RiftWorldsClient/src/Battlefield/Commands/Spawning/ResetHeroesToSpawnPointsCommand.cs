/*
 * Moves every living hero of Team1 back to the spawn location of the zone the grid service returns
 * for that hero. It then dispatches HeroPositionsUpdatedSignal once, after all the moves.
 */
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands.Spawning
{
    internal class ResetHeroesToSpawnPointsCommand : Command
    {
        public override void Execute()
        {
            // Only Team1 is reset; heroes of any other team keep their positions.
            Teams team = Teams.Team1;
            var gridService = ServiceRegistry.Get<BattleFieldGridService>();

            var heroService = ServiceRegistry.Get<HeroSpawnService>();
            InternalList<HeroAdapter> spawnedHeroes = heroService.GetSpawnedHeroes<HeroAdapter>(team);

            for (int i = 0; i < spawnedHeroes.Count; i++ )
            {
                HeroAdapter hero = spawnedHeroes[i];
                // Dead heroes are skipped and stay where they fell.
                if (hero.IsAlive)
                {
                    SpawnZoneVO spawnZone = gridService.GetZoneFromHero(hero.InGameId, team);
                    hero.UpdatePosition(gridService.GetSpawnLocation(spawnZone));
                }
            }

            // The signal fires even when no hero moved, for example when the list is empty or all
            // heroes are dead.
            SignalRegistry.Get<HeroPositionsUpdatedSignal>().Dispatch();
        }
    }
}
