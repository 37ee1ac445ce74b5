/*
 * Handles the server's reply to a power-up request and opens the HeroLevelPopup with the hero's
 * base stats before and after. The star and level from the first modified hero in the response
 * replace the model's values, except where the response leaves them null. Old stats are read from
 * the model before it is overwritten. The model's food heroes are then cleared, so the next
 * upgrade starts from an empty selection.
 */
using Com.Elroria.Riftworlds.Protobuf.Data;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Entities.Hero;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Commands.Server
{
    internal class PowerUpHeroResponseCommand : AGameServerMessageCommand<PowerUpHeroResponse>
    {
        public override void HandleResponse()
        {
            HeroProgressionModel heroProgressionModel = ModelRegistry.Get<HeroProgressionModel>();
            SignalRegistry.Get<HeroUpgradedSignal>().Dispatch();

            // Only the first entry of HeroesModified is used; the code expects at least one.
            HeroProto heroProto = MessageObject.Deltas.Heroes.HeroesModified[0];


            var heroId = heroProgressionModel.HeroToUpgrade;
            var heroVO = Communication.ServiceRegistry.Get<Hero.Service.HeroService>().GetCurrentPlayerHero(heroId);

            // Example: the response has Level 21 and a null StarValue, and the model holds star 2,
            // level 20. The new stats are then taken at star 2, level 21.
            var upgradedStar = heroProto.StarValue ?? heroProgressionModel.HeroStarToUpgrade;
            var upgradedLevel = heroProto.Level ?? heroProgressionModel.HeroLevelToUpgrade;
            var newHeroStatsVO =
                Communication.ServiceRegistry.Get<Hero.Service.HeroStatsService>()
                    .GetBaseHeroStats(heroVO.ConfigId, upgradedStar, upgradedLevel);
            // This reads the model's current star and level, so it has to come before the
            // assignments further down.
            var oldHeroStatsVO =
                Communication.ServiceRegistry.Get<Hero.Service.HeroStatsService>()
                    .GetBaseHeroStats(heroVO.ConfigId, heroProgressionModel.HeroStarToUpgrade,
                        heroProgressionModel.HeroLevelToUpgrade);


            // The model now holds the post-upgrade star and level, which become the "old" values
            // for the next reply.
            heroProgressionModel.ClearFoodHeroes();
            heroProgressionModel.HeroStarToUpgrade = upgradedStar;
            heroProgressionModel.HeroLevelToUpgrade = upgradedLevel;


            HeroStatsContext heroStatsContext =
                new HeroStatsContext(oldHeroStatsVO, newHeroStatsVO, heroVO.ConfigId);
            SignalRegistry<GeneralUtilities.Helpers.PopupNames, UICommunication.WindowManager.TransitionContext>.Get<WindowManager.Signals.OpenPopupSignal>()
                .Dispatch(GeneralUtilities.Helpers.PopupNames.HeroLevelPopup, heroStatsContext);
        }
    }
}
