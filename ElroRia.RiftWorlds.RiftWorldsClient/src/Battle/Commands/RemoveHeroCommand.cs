/*
 * Removes a spawned hero from battle, but only when its battle data marks it as removable. Its
 * mana is refunded to its team, it is dropped from the spawn service and the battlefield grid, and
 * the grid's id record announces the removal.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
    public class RemoveHeroCommand : Command<int, Teams>
    {
        public override void Execute(int heroIngameId, Teams team)
        {
            HeroSpawnService heroSpawnService = ServiceRegistry.Get<HeroSpawnService>();
            HeroAdapter heroAdapter = heroSpawnService.GetHero<HeroAdapter>(heroIngameId);
            
            if (!heroAdapter.HeroBattleVO.IsRemovable)
            {
                return;
            }
            
            ServiceRegistry.Get<ManaService>().RefundMana(heroAdapter.Team, heroAdapter.ConfigurationId);
            heroSpawnService.RemoveHero(heroIngameId);

            HeroIDVO heroIDVO = ServiceRegistry.Get<BattleFieldGridService>().RemoveHeroFromGrid(heroIngameId, team);
            // The hero id on the record is set from the adapter, which was fetched before the hero
            // left the spawn service.
            heroIDVO.HeroId = heroAdapter.HeroId;
            SignalRegistry<HeroIDVO>.Get<HeroRemovedSignal>().Dispatch(heroIDVO);
        }
    }
}
