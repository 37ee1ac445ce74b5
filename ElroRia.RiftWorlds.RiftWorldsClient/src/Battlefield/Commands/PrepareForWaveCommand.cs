/*
 * Resets the battlefield between waves. Old enemies and every Team2 hero are removed, and
 * AddManaToAll receives the new wave's starting mana. Then the wave's enemies are spawned, dead
 * Team1 heroes are cleared from grid cells, and heroes are sent back to their spawn points.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands
{
    public class PrepareForWaveCommand : Command
    {
        public override void Execute()
        {
            BattleModel battleModel = ModelRegistry.Get<BattleModel>();
            battleModel.EnemyHeroSpawnService.RemoveEnemies();
            ServiceRegistry.Get<HeroSpawnService>().RemoveAllHeroes(Teams.Team2);
            int amount = ModelRegistry.Get<WaveModel>().CurrentWave.StartingMana;
            ServiceRegistry.Get<ManaService>().AddManaToAll(amount);
            // Spawning follows the removals, so only the new wave's enemies remain.
            battleModel.EnemyHeroSpawnService.Spawn();
            ServiceRegistry.Get<BattleFieldGridService>().CleanCellsFromDeadHeroes(Teams.Team1);
            SignalRegistry.Get<ResetHeroesToSpawnPointsSignal>().Dispatch();
        }
    }
}
