/*
 * Spawns one hero from a SpawnHeroFromDataVO. HeroSpawnService creates the hero from its balancing
 * id, star level, level and team, and returns the new hero id. BattleFieldGridService places that
 * id in the requested zone, and HeroSpawnedSignal announces the occupied zone.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
    public class SpawnHeroFromDataCommand : Command<SpawnHeroFromDataVO>
    {
        public override void Execute(SpawnHeroFromDataVO data)
        {
            int heroId = ServiceRegistry.Get<HeroSpawnService>().AddWithBalancingId(data.BalancingId, data.StarLevel, data.Level, data.Team);
            SpawnZoneVO addedZone = ServiceRegistry.Get<BattleFieldGridService>().AddHeroToGrid(data.Zone, heroId, data.Team);

            // The zone is wrapped in a one-element list because HeroSpawnedSignal carries a list
            // of zones.
            InternalList<SpawnZoneVO> occupiedZones = new InternalList<SpawnZoneVO>() { addedZone };
            SignalRegistry.Get<HeroSpawnedSignal>().Dispatch(occupiedZones);
        }
    }
}
