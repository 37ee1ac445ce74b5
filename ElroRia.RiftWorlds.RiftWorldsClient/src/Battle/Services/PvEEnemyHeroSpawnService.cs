/*
 * Spawns the current wave's enemies on Team2 and reports them all in one signal. For each enemy it
 * creates a hero from the balancing id, star level and level, then reads that hero's grid
 * footprint. It finds a free zone from the enemy's grid cell, registers the hero there and
 * collects the zone. HeroSpawnedSignal sends all collected zones once the loop ends.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services {
    internal class PvEEnemyHeroSpawnService : BaseHeroSpawnService {
        public override void Spawn() {
            InternalList<SpawnZoneVO> spawnZones = new InternalList<SpawnZoneVO>();
            HeroSpawnService spawnService = ServiceRegistry.Get<HeroSpawnService>();

            WaveModel model = ModelRegistry.Get<WaveModel>();
            IWaveEntity waveEntity = model.CurrentWave;
            for (int i = 0; i < waveEntity.Enemies.Count; i++) {
                IBattleUnitEntity enemy = waveEntity.Enemies[i];
                // Enemies with a negative ConfigurationId, such as -1, are skipped and get neither
                // a hero nor a zone.
                if (enemy.ConfigurationId < 0) {
                    continue;
                }

                Teams enemyTeam = Teams.Team2;

                int heroInGameId = spawnService.AddWithBalancingId(enemy.ConfigurationId, enemy.StarLevel, enemy.Level, enemyTeam);
                BattleFieldGridService gridService = ServiceRegistry.Get<BattleFieldGridService>();

                int gridPosX = enemy.PositionX;
                int gridPosY = enemy.PositionY;

                // The hero has to be added first, because the adapter that carries the balancing
                // grid columns and rows is fetched by the new in-game id.
                HeroAdapter heroAdapter =
                    ServiceRegistry.Get<HeroSpawnService>().GetHero<HeroAdapter>(heroInGameId);

                // The search is given the enemy's PositionX and PositionY as a Cell and is sized
                // by the hero's column and row counts.
                SpawnZoneVO spawnZone = gridService.FindFreeZone(new Cell(gridPosX, gridPosY),
                    heroAdapter.Configuration.Balancing.GridColumns,
                    heroAdapter.Configuration.Balancing.GridRows,
                    enemyTeam);
                gridService.AddHeroToGrid(spawnZone, heroInGameId, enemyTeam);

                spawnZones.Add(spawnZone);
            }

            // Dispatched once even when nothing was spawned, in which case the list is empty.
            SignalRegistry<InternalList<SpawnZoneVO>>.Get<HeroSpawnedSignal>().Dispatch(spawnZones);
        }

        public override int GetEnemyLeaderConfigurationId() {
            WaveModel waveModel = ModelRegistry.Get<WaveModel>();
            IWaveEntity wave = waveModel.CurrentWave;
            // Returns 0 when the wave has no leader, the same fallback
            // GetPlayerLeaderConfigurationId uses when no team is found.
            if (!wave.HasWaveLeader) {
                return 0;
            }

            return wave.WaveLeader.ConfigurationId;
        }
    }
}
