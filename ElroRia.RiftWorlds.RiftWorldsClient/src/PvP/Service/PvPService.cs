/*
 * Answers PvP queries by combining PvPRuntimeModel with the player, hero, team and energy
 * services. The opponent lookups for name, leader and team read OpponentId and OpponentTeamId from
 * the runtime model, so their results depend on those ids having been set. The affordability check
 * compares the current player's PvP energy with the configured cost per battle. WasLeaguePromoted
 * compares the two league values stored in the model's last battle result.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service
{
    public class PvPService : BaseService
    {
        public string GetOpponentPlayerName()
        {
            var pvpModel = ModelRegistry.Get<PvPRuntimeModel>();
            var playerService = ServiceRegistry.Get<PlayerService>();
            var opponentPlayer = playerService.GetPlayer(pvpModel.OpponentId);

            return opponentPlayer.Name;
        }

        public HeroVO GetPlayerLeader()
        {
            var heroService = ServiceRegistry.Get<HeroService>();
            var teamService = ServiceRegistry.Get<TeamService>();
            // The player's leader is taken from the current PvP team, not from any other team the
            // player has.
            return heroService.GetCurrentPlayerTeamLeaderHero(teamService.GetCurrentPlayerPvPTeam());
        }

        public HeroVO GetOpponentLeader()
        {
            var pvpModel = ModelRegistry.Get<PvPRuntimeModel>();
            var heroService = ServiceRegistry.Get<HeroService>();

            // The opponent's leader is resolved from the opponent's player id and team id stored
            // in the runtime model.
            return heroService.GetPlayerTeamLeader(pvpModel.OpponentId, pvpModel.OpponentTeamId);
        }

        public TeamVO GetOpponentTeam()
        {
            var pvpModel = ModelRegistry.Get<PvPRuntimeModel>();
            var teamService = ServiceRegistry.Get<TeamService>();
            return teamService.GetPlayerTeam(pvpModel.OpponentId, pvpModel.OpponentTeamId);
        }

        public PvPProgressVO GetCurrentPlayerProgress()
        {
            var model = ModelRegistry.Get<PvPProgressModel>();
            return model.Progress;
        }

        public bool CanAffordPvpBattle()
        {
            var playerVO = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
            var matchCost = GetPvPMatchCost();

            // The battle is affordable when stored energy is at least the cost. With a cost of 5,
            // an amount of 5 passes and 4 fails.
            return playerVO.PvpEnergyVO.Amount >= matchCost.Energy.Amount;
        }

        public CostVO GetPvPMatchCost()
        {
            // A new CostVO is built on every call with only the PvP energy cost set, so its other
            // cost fields keep their defaults.
            return new CostVO
            {
                Energy = ServiceRegistry.Get<EnergyConfigurationService>()
                    .GetEnergyCostPerBattle(EnergyTypes.PvPEnergy)
            };
        }

        public float GetPvpEnergyRegenerationInterval()
        {
            // Returns the configured regeneration rate for PvP energy as the interval.
            return ServiceRegistry.Get<EnergyConfigurationService>()
                .GetEnergyRegenerationRate(EnergyTypes.PvPEnergy);
        }

        public bool WasLeaguePromoted()
        {
            var pvpModel = ModelRegistry.Get<PvPRuntimeModel>();
            var battleResult = pvpModel.BattleResult;

            // Compares the league enum's underlying values, so promotion means the current
            // league's value is greater than the previous one. Both ranks must be set first,
            // because a freshly reset result holds null ranks.
            return battleResult.CurrentPlayerRank.League > battleResult.PreviousPlayerRank.League;
        }
    }
}
