/*
 * Replaces a team's placed heroes with an automatic drop. Each spawned hero of the team gets a
 * RemoveHeroSignal. Then AutoDropService places heroes for that team, using the player's team id
 * from the battle model.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands
{
    public class AutoDropHeroesCommand : Command<Teams>
    {
        public override void Execute(Teams team)
        {
            HeroSpawnService heroSpawnService = ServiceRegistry.Get<HeroSpawnService>();
            InternalList<IBattleHeroEntity> spawnedHeroes = heroSpawnService.GetSpawnedHeroes<IBattleHeroEntity>(team);
            for (int i = 0; i < spawnedHeroes.Count; i++)
            {
                // Each hero is sent for removal by its in-game id before the automatic drop runs.
                SignalRegistry<int, Teams>.Get<RemoveHeroSignal>().Dispatch(spawnedHeroes[i].InGameId, team);
            }
            int playerTeamId = ModelRegistry.Get<BattleModel>().PlayerTeamId;
            ServiceRegistry.Get<AutoDropService>().AutoDropHeroes(playerTeamId, team, -1L);
        }
    }
}
