/*
 * Spawns a hero fully described by a SpawnHeroFromDataVO: balancing id, star level, level, team
 * and zone. Unlike SpawnHeroCommand, it makes no mana or player-configuration checks. It registers
 * the hero with HeroSpawnService, writes it into the grid and dispatches HeroSpawnedSignal with
 * the filled cells.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands.Spawning
{
    internal class SpawnHeroFromDataCommand : Command<SpawnHeroFromDataVO>
    {
        public override void Execute(SpawnHeroFromDataVO data)
        {
            var ingameId = ServiceRegistry.Get<HeroSpawnService>().AddWithBalancingId(data.BalancingId, data.StarLevel, data.Level, data.Team);
            // The in-game id returned by AddWithBalancingId is what ties the grid cells to the new
            // hero.
            var filledCells = ServiceRegistry.Get<BattleFieldGridService>().AddHeroToGrid(data.Zone, ingameId, data.Team);
            var heroSpawnedSignal = SignalRegistry<InternalList<SpawnZoneVO>>.Get<HeroSpawnedSignal>();
            heroSpawnedSignal.Dispatch(new InternalList<SpawnZoneVO> { filledCells });
        }
    }
}
