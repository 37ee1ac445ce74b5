/*
 * Spawns the PvP opponent's heroes for Team2. It reads the opponent's team through PvPService,
 * passes a copy of that team's hero ids to the auto-drop service for placement, and then
 * dispatches one spawn signal for each spawn zone returned. Each signal is tagged with the
 * opponent's player id. The service also resolves the enemy leader's configuration id from the
 * opponent's team leader. Both methods depend on OpponentId and OpponentTeamId already being set
 * in PvPRuntimeModel.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service
{
    internal class PvPEnemyHeroSpawnService : BaseHeroSpawnService
    {
        public override void Spawn()
        {
            var pvpModel = ModelRegistry.Get<PvPRuntimeModel>();
            var pvpService = ServiceRegistry.Get<PvPService>();
            var opponentTeam = pvpService.GetOpponentTeam();

            // Copies the ids into a new list, so the auto-drop service receives its own list
            // instead of the team's.
            var heroIds = new List<long>();

            for (int i = 0; i < opponentTeam.HeroIds.Count; i++)
                heroIds.Add(opponentTeam.HeroIds[i]);

            var autoDropService = ServiceRegistry.Get<AutoDropService>();
            var spawnZoneVOs = autoDropService.AddRandomHeroesToBattleField(Teams.Team2, heroIds, pvpModel.OpponentId);

            // One dispatch per returned zone, so an empty zone list spawns nothing. Every dispatch
            // passes Team2, true and the opponent id.
            for (int i = 0; i < spawnZoneVOs.Count; i++)
            {
                var spawnZoneVO = spawnZoneVOs[i];
                SignalRegistry<SpawnZoneVO, Teams, bool, long>.Get<SpawnHeroSignal>()
                    .Dispatch(spawnZoneVO, Teams.Team2, true, pvpModel.OpponentId);
            }
        }

        public override int GetEnemyLeaderConfigurationId()
        {
            var pvpService = ServiceRegistry.Get<PvPService>();
            var opponentTeam = pvpService.GetOpponentTeam();

            // The lookup is keyed by the opponent's player id together with the team's LeaderId,
            // not by the leader id alone.
            var opponentHeroConfiguration = ServiceRegistry.Get<HeroConfigurationService>()
                .GetPlayerHeroConfiguration(opponentTeam.PlayerId, opponentTeam.LeaderId);

            return opponentHeroConfiguration.Id;
        }
    }
}
