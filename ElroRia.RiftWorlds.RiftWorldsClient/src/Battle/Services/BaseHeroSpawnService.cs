/*
 * Base for hero spawn services. Subclasses supply Spawn and the enemy leader's configuration id.
 * The shared methods remove the spawned Team2 heroes and look up the player leader's configuration
 * id through registered models and services.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Configuration;
using ElroRia.RiftWorlds.RiftWorldsClient.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Wave.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Points;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services {
    public abstract class BaseHeroSpawnService : BaseService {
        public abstract void Spawn();
        public abstract int GetEnemyLeaderConfigurationId();


        /// <summary>
        /// Sends one HeroRemovedSignal for each spawned Team2 hero, identified by its InGameId,
        /// with HeroId set to -1 in every signal.
        /// </summary>
        public void RemoveEnemies() {
            InternalList<HeroAdapter> botHeroes =
                ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroes<HeroAdapter>(Teams.Team2);
            for (int i = 0; i < botHeroes.Count; i++) {
                SignalRegistry<HeroIdVO>.Get<HeroRemovedSignal>().Dispatch(new HeroIdVO() {HeroId = -1, InGameId = botHeroes[i].InGameId});
            }
        }

        /// <summary>
        /// Goes from BattleModel.PlayerTeamId to the matching team in TeamService, then to that
        /// team's leader in HeroService; returns 0 when no team is found.
        /// </summary>
        public int GetPlayerLeaderConfigurationId() {
            int currentPlayerTeamId = ModelRegistry.Get<BattleModel>().PlayerTeamId;
            TeamVO team = ServiceRegistry.Get<TeamService>().GetCurrentPlayerTeam(currentPlayerTeamId);

            if (team != null) {
                HeroVO leaderHero = ServiceRegistry.Get<HeroService>().GetCurrentPlayerTeamLeaderHero(team);
                return leaderHero.ConfigId;
            }
            return 0;
        }
    }
}
