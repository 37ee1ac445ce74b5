/*
 * Removes a placed hero. It finds the hero by in-game id, refunds its mana cost to its team, drops
 * it from the spawn service and the battlefield grid, and then announces the removal through
 * HeroRemovedSignal.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands.Spawning
{
    /// <summary>
    /// Removes hero from HeroSpawnService and refunds mana.
    /// </summary>
    internal class RemoveHeroCommand : Command<int,Teams>
    {
        public override void Execute(int heroIngameId, Teams team)
        {
            var heroSpawnService = ServiceRegistry.Get<HeroSpawnService>();
            var heroAdapter = heroSpawnService.GetHero<HeroAdapter>(heroIngameId);
            // Unknown or non-removable heroes return here before any side effect, so they get no
            // refund and no signal.
            if (heroAdapter == null || heroAdapter.HeroBattleVO.IsRemovable is false)
            {
                return;
            }
            // refund mana
            var manaService = ServiceRegistry.Get<ManaService>();
            manaService.RefundMana(heroAdapter.Team, heroAdapter.ConfigurationId);

            heroSpawnService.RemoveHero(heroIngameId);
            var battleFieldGridService = ServiceRegistry.Get<BattleFieldGridService>();
            var heroIdVo = battleFieldGridService.RemoveHeroFromGrid(heroIngameId, team);
            // The hero id copied into the grid service's VO comes from the adapter fetched before
            // RemoveHero, because the hero is no longer in the spawn service at this point.
            heroIdVo.HeroId = heroAdapter.HeroId;
            SignalRegistry<HeroIdVO>.Get<HeroRemovedSignal>().Dispatch(heroIdVo);
        }
    }
}
