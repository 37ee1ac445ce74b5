using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands.Waves
{
    /// <summary>
    /// Prepare for the next wave: 
    /// Removes old enemies.
    /// Removes old nonriftlings.
    /// prepares the battlefieldgrid
    /// </summary>
    internal sealed class PrepareForWaveCommand : Command
    {
        #region Command

        public override void Execute()
        {
            // The wave's mana is added before enemies spawn and before heroes are reset, so the
            // reset below can re-place heroes using the new total.
            BattleModel battleModel = ModelRegistry.Get<BattleModel>();
            // remove enemies
            battleModel.EnemyHeroSpawnService.RemoveEnemies();

            // remove old nonriftlings
            ServiceRegistry.Get<HeroSpawnService>().RemoveAllHeroes(Teams.Team2);

            // add mana for player
            int extraManaForPlayer = ModelRegistry.Get<WaveModel>().CurrentWave.AvailableMana;
            // Mana is added to every team on top of what is left, so unspent mana carries into the
            // next wave.
            ServiceRegistry.Get<ManaService>().AddManaToAll(extraManaForPlayer);

            // set enemies
            battleModel.EnemyHeroSpawnService.Spawn();

            // prepare grid
            ServiceRegistry.Get<BattleFieldGridService>().CleanCellsFromDeadHeroes(Teams.Team1);

            // reset all riftlings (if enough mana is present for them)
            SignalRegistry.Get<ResetHeroesToSpawnPointsSignal>().Dispatch();
        }

        #endregion
    }
}
